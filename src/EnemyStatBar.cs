/*
 * Shows the enemy stat bar when an enemy is hit and hides it after five seconds with no further
 * hit. lastHitEnemyTime also acts as a flag, where 0 means the bar is hidden. Only the first hit
 * in a run toggles visibility; later hits just restart the timer and update the bars.
 */
using UnityEngine;

public class EnemyStatBar : MonoBehaviour 
{
    private float lastHitEnemyTime;
    private TopPanelEnemyEffect topPanel;
    
    private void Awake()
    {
        topPanel = GetComponent<TopPanelEnemyEffect>();
    }

    private void FixedUpdate()
    {
        if (lastHitEnemyTime != 0 && Time.time - lastHitEnemyTime > 5f)
        {
            ShowStatBar(false);
            lastHitEnemyTime = 0;
        }
    }

    public void HitEnemy(int maxHealth, int currHealth)
    {
        if (lastHitEnemyTime == 0)
        {
            ShowStatBar(true);
        }
        lastHitEnemyTime = Time.time;
        UIFunctions.UpdateEnemyProgressBars(maxHealth, currHealth);
    }

    private void ShowStatBar(bool toggle)
    {
        if (toggle)
        {
            topPanel.ToggleVisible(true);
        }
        else
        {
            topPanel.ToggleVisible(false);
        }
    }
}
