/*
 * Holds the static clue state that CollectIndice fills in and TimerGlobal reads: a count per color
 * and a flag per clue number. Each frame it recomputes AllIndice as the sum of the three counts
 * and writes each count to its UI Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventaireIndice : MonoBehaviour
{
    public static int NBIndiceRed;
    public static int NBIndiceBlue;
    public static int NBIndiceYellow;
    public static int AllIndice;
    public static bool IndiceN1;
    public static bool IndiceN2;
    public static bool IndiceN3;
    public static bool IndiceN4;
    public static bool IndiceN5;
    public static bool IndiceN6;
    public Text TextBlue;
    public Text TextYellow;
    public Text TextRed;

    // Update is called once per frame
    void Update()
    {
        AllIndice = (NBIndiceBlue + NBIndiceRed + NBIndiceYellow);
        TextBlue.text = "Suspect Bleu : " + NBIndiceBlue.ToString();
        TextYellow.text = "Suspect Jaune : " + NBIndiceYellow.ToString();
        TextRed.text = "Suspect Rouge : " + NBIndiceRed.ToString();
    }
}
