/*
 * Handles one clickable district. On hover it tints its material red and restores the colour
 * captured at start. A click toggles between a raised state and a lowered state. Raising lifts the
 * mesh, puts four other transforms back at their starting positions, and fills seven text boxes
 * with the language name and the six tweets from Reader.top3. Lowering puts the mesh back and
 * clears the boxes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Selected : MonoBehaviour
{
    //this script gives color to the hovered district, raises the clicked one above the rest and fills textual boxes with information
    public Material m;
    public Transform mesh;
    /// <summary>
    /// a1 to a4 are snapped back to their starting positions each time this district is raised.
    /// </summary>
    public Transform a1;
    public Transform a2;
    public Transform a3;
    public Transform a4;
    /// <summary>
    /// lang picks both the label and the corpus passed to Reader.top3; only 0 to 4 fill the boxes.
    /// </summary>
    public int lang;
    public Text language;
    public Text top1;
    public Text top2;
    public Text top3;
    public Text worst1;
    public Text worst2;
    public Text worst3;
    
    /// <summary>
    /// These values are captured in Start so that hover, raising and lowering can restore them, so
    /// Start has to run before any mouse event.
    /// </summary>
    private Color initialColor;
    private Vector3 initialPosition;
    private Vector3 ai1;
    private Vector3 ai2;
    private Vector3 ai3;
    private Vector3 ai4;
    private bool clicked;


    // Use this for initialization
    void Start() 
    {
        initialColor = m.GetColor("_Color");
        initialPosition = mesh.position;
        ai1 = a1.position;
        ai2 = a2.position;
        ai3 = a3.position;
        ai4 = a4.position;
        clicked = false;
    }

    void OnMouseEnter()
    {
        m.SetColor("_Color", Color.red);
    }

    void OnMouseExit()
    {
        m.SetColor("_Color", initialColor);
    }

    void OnMouseDown()
    {
        // Each click flips the state, so odd clicks raise the district and even clicks lower it.
        clicked = !clicked;
        if (clicked)
        {
            // Raising adds 0.08 to the current y, while lowering resets to initialPosition rather
            // than subtracting, so repeated clicks do not drift.
            mesh.position = new Vector3(mesh.position.x, mesh.position.y + 0.08f, mesh.position.z);
            a1.position = ai1;
            a2.position = ai2;
            a3.position = ai3;
            a4.position = ai4;

            // Each box calls Reader.top3 again, so the corpus is read once per box. A code outside
            // 0 to 4 leaves the boxes as they were, even though the mesh is raised.
            switch(lang)
            {
                //changes the textual boxes depending on the chosen district (Reader.cs used)
                case 0:     
                    language.text = "Basque";
                    top1.text = Reader.top3(0)[0];
                    top2.text = Reader.top3(0)[1];
                    top3.text = Reader.top3(0)[2];
                    worst1.text = Reader.top3(0)[3];
                    worst2.text = Reader.top3(0)[4];
                    worst3.text = Reader.top3(0)[5];
                    break;
                case 1:
                    language.text = "Catalan";
                    top1.text = Reader.top3(1)[0];
                    top2.text = Reader.top3(1)[1];
                    top3.text = Reader.top3(1)[2];
                    worst1.text = Reader.top3(1)[3];
                    worst2.text = Reader.top3(1)[4];
                    worst3.text = Reader.top3(1)[5];
                    break;
                case 2:
                    language.text = "English";
                    top1.text = Reader.top3(2)[0];
                    top2.text = Reader.top3(2)[1];
                    top3.text = Reader.top3(2)[2];
                    worst1.text = Reader.top3(2)[3];
                    worst2.text = Reader.top3(2)[4];
                    worst3.text = Reader.top3(2)[5];
                    break;
                case 3:
                    language.text = "Galician";
                    top1.text = Reader.top3(3)[0];
                    top2.text = Reader.top3(3)[1];
                    top3.text = Reader.top3(3)[2];
                    worst1.text = Reader.top3(3)[3];
                    worst2.text = Reader.top3(3)[4];
                    worst3.text = Reader.top3(3)[5];
                    break;
                case 4:
                    language.text = "Spanish";
                    top1.text = Reader.top3(4)[0];
                    top2.text = Reader.top3(4)[1];
                    top3.text = Reader.top3(4)[2];
                    worst1.text = Reader.top3(4)[3];
                    worst2.text = Reader.top3(4)[4];
                    worst3.text = Reader.top3(4)[5];
                    break;
            }            
        }
        else
        {
            // Lowering clears all seven boxes but leaves a1 to a4 where they are.
            mesh.position = initialPosition;
            language.text = string.Empty;
            top1.text = string.Empty;
            top2.text = string.Empty;
            top3.text = string.Empty;
            worst1.text = string.Empty;
            worst2.text = string.Empty;
            worst3.text = string.Empty;
        }
    }
}
