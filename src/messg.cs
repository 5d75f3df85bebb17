/*
 * On Start, sends ApplyDamage messages to this object's components in a loop, then prints the
 * classess result built from d, b and c.
 */
using UnityEngine;

public class messg : MonoBehaviour {

    int total;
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
        total= clas.Addition();
        print(total);
        }
	
	// Update is called once per frame
	void Update () {
	
	}
    void ApplyDamage(float damage)
    {

        // count always ends at 11 after ten increments, whatever damage is.
        int count=1;

        for (int i = 0; i < 10; i++)
        {
            count++;
        }

        print(damage+"   "+ count);
        print("tester");
    }
    void Taueef()
    {
        Example();
    }
    void Example()
    {
        int damage;

        for (int g = 0; g < 10; g++)
        {
            // damage is 78*78*g, giving 0, 6084, 12168 and so on up to 54756 for g = 9.
            damage = tt * tt * g;
            SendMessage("ApplyDamage",(float)damage,SendMessageOptions.DontRequireReceiver);

        }
    }

}
