using UnityEngine;

/// <summary>
/// Calls ApplyDamage on this object ten times at start with values tt*tt*g, which are 0, 6084 and
/// so on up to 54756.
/// </summary>
public class messg : MonoBehaviour {

    int a;
    public int d;
    public int b;
    public int c;
    int tt = 78;

    classess clas = new classess();
	// Use this for initialization
	void Start () {
        Taueef();
        clas.Lenght(d);
        clas.width(b); 
        clas.hieght(c); 
        a= clas.Addition();
        print(a);
        }
	
	// Update is called once per frame
	void Update () {
	
	}
    void ApplyDamage(float damage)
    {

        int ye=1;

        for (int KK = 0; KK < 10; KK++)
        {
            ye++;
        }

        print(damage+"   "+ ye);
        print("tester");
    }
    void Taueef()
    {
        Example();
    }
    void Example()
    {
        int zz;

        for (int g = 0; g < 10; g++)
        {
            zz = tt * tt * g;
            SendMessage("ApplyDamage",(float)zz,SendMessageOptions.DontRequireReceiver);

        }
    }

}
