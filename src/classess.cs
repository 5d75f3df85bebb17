/// <summary>
/// Keeps the three sides set on it and adds them up.
/// </summary>
public class classess
{
    int lenght, wide, high;

    public void Lenght(int value)
    {
        lenght = value;
    }

    public void width(int value)
    {
        wide = value;
    }

    public void hieght(int value)
    {
        high = value;
    }

    public int Addition()
    {
        return lenght + wide + high;
    }
}
