/*
 * Inserts the saved high score into a fixed table of RunnerRecord entries and writes the top five
 * to UI text. Slot 6 holds the player's score for comparison. Slots 0 to 4 are expected in
 * descending order, and slot 5 receives whatever is pushed down.
 */
using UnityEngine;
using UnityEngine.UI;

public class Leaderboard : MonoBehaviour
{    
    // Start is called before the first frame update
    public RunnerRecord [] leaderB;
    public Text[] Name;
    public Text[] Records;

    string nombreTemp;
    float scoreTemp;
    /// <summary>
    /// Display count plus one; the closing loop writes indx - 1 = 5 rows, so Name and Records need
    /// at least five elements.
    /// </summary>
    int indx = 6;

    void Start()
    {
        leaderB[6].Nombre = "Corredor de dunas El Superviviente";
        leaderB[6].record = PlayerPrefs.GetFloat("highScore",0);

        // The first slot the score beats takes it: entries from that slot to 4 each move down one
        // place, overwriting 5. Example: a highScore of 120 against 200, 150, 100, 80, 50 fails at
        // slots 0 and 1 and passes at 2, so 100, 80, 50 move to 3, 4, 5 and 120 goes into 2. A
        // score that beats none leaves the table unchanged.
        if(leaderB[6].record > leaderB[0].record){
            // Runs from the bottom up so that each entry is copied before the one above overwrites
            // it.
            for (int i = 4; i >= 0 ; i--)
            {
                nombreTemp = leaderB[i].Nombre;
                scoreTemp = leaderB[i].record;

                leaderB[(i + 1)].Nombre = nombreTemp;
                leaderB[(i + 1)].record = scoreTemp;
            }

            leaderB[0].Nombre = "Corredor de dunas El Superviviente";
            leaderB[0].record = PlayerPrefs.GetFloat("highScore",0);
        }

        else if(leaderB[6].record > leaderB[1].record){
            for (int i = 4; i >= 1 ; i--)
            {
                nombreTemp = leaderB[i].Nombre;
                scoreTemp = leaderB[i].record;

                leaderB[(i + 1)].Nombre = nombreTemp;
                leaderB[(i + 1)].record = scoreTemp;
            }

            leaderB[1].Nombre = "Corredor de dunas El Superviviente";
            leaderB[1].record = PlayerPrefs.GetFloat("highScore",0);
        }

        else if(leaderB[6].record > leaderB[2].record){
            for (int i = 4; i >= 2 ; i--)
            {
                nombreTemp = leaderB[i].Nombre;
                scoreTemp = leaderB[i].record;

                leaderB[(i + 1)].Nombre = nombreTemp;
                leaderB[(i + 1)].record = scoreTemp;
            }

            leaderB[2].Nombre = "Corredor de dunas El Superviviente";
            leaderB[2].record = PlayerPrefs.GetFloat("highScore",0);
        }

        else if(leaderB[6].record > leaderB[3].record){
            for (int i = 4; i >= 3 ; i--)
            {
                nombreTemp = leaderB[i].Nombre;
                scoreTemp = leaderB[i].record;

                leaderB[(i + 1)].Nombre = nombreTemp;
                leaderB[(i + 1)].record = scoreTemp;
            }

            leaderB[3].Nombre = "Corredor de dunas El Superviviente";
            leaderB[3].record = PlayerPrefs.GetFloat("highScore",0);
        }

        else if(leaderB[6].record > leaderB[4].record){
            for (int i = 4; i >= 4 ; i--)
            {
                nombreTemp = leaderB[i].Nombre;
                scoreTemp = leaderB[i].record;

                leaderB[(i + 1)].Nombre = nombreTemp;
                leaderB[(i + 1)].record = scoreTemp;
            }

            leaderB[4].Nombre = "Corredor de dunas El Superviviente";
            leaderB[4].record = PlayerPrefs.GetFloat("highScore",0);
        }

       // Scores are shown with two decimals, for example 120 as 120.00.
       for (int i = 0; i < (indx - 1); i++)
       {
            Name[i].text = leaderB[i].Nombre;
            Records[i].text = leaderB[i].record.ToString("0.00");
       }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
