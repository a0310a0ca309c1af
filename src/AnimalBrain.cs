using UnityEngine;

/// <summary>
/// An animal's health and state. The hit that kills it leaves its carcass, to be looted, in its
/// place; a shot animal flees from the player.
/// </summary>
public class AnimalBrain : MonoBehaviour
{
    public enum CurrentStates { Idle, Flee }

    public CurrentStates CurrentState = CurrentStates.Idle;
    public int MaxHealth = 100;
    public int CurrentHealth = 100;
    public bool wasShotDead;

    public GameObject Carcass;
    public float FleeSpeed = 6f;
    public float FleeDistance = 40f;

    void Start()
    {
        CurrentHealth = MaxHealth;
    }

    void Update()
    {
        if (CurrentState != CurrentStates.Flee || GameObject.FindWithTag("Player") == null)
        {
            return;
        }

        Vector3 away = transform.position - GameObject.FindWithTag("Player").transform.position;
        away.y = 0;

        if (away.magnitude > FleeDistance)
        {
            CurrentState = CurrentStates.Idle;
        }
        else
        {
            transform.position += away.normalized * FleeSpeed * Time.deltaTime;
        }
    }

    /// <summary>
    /// Returns the health left, below one once dead.
    /// </summary>
    public int GetHit(int _dmg)
    {
        CurrentHealth -= _dmg;

        if (CurrentHealth < 1)
        {
            Instantiate(Carcass, transform.position, transform.rotation);
            Destroy(gameObject);
        }

        return CurrentHealth;
    }
}
