using UnityEngine;

/// <summary>
/// The player's health; the soldiers' shots call ApplyDamage.
/// </summary>
public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100f;

    public void ApplyDamage(float damage)
    {
        hitPoints -= damage;
    }
}
