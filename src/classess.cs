/// <summary>
/// Keeps the three sides set on it and adds them up.
/// </summary>
public class classess
{
    int length, wide, high;

    public void Lenght(int value)
    {
        length = value;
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
        return length + wide + high;
    }
}
