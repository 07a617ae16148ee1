using System;
using UnityEngine;

[Serializable]
public class uibutton : MonoBehaviour
{
    public Texture exit;
    public Texture play;
    public Texture credit;

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(120, 380, 80, 80), " ")) // This button should start the game
        {
            // Loads by build index, so it depends on scene order in the build settings.
            Application.LoadLevel(1);
        }

        if (GUI.Button(new Rect(280, 250, 80, 80), " ")) // This button should exit the game
        {
            Application.Quit();
        }

        if (GUI.Button(new Rect(420, 380, 80, 80), " ")) // This button should only change the scene to the credit scene
        {
            Application.LoadLevel("credit");
        }


        // Drawn after the buttons so the images paint over them; the blank labels leave each image
        // as the only visible face while the button underneath still takes the click.
        GUI.DrawTexture(new Rect(50, 350, 250, 150), play, ScaleMode.ScaleToFit, true, 1f);
        GUI.DrawTexture(new Rect(200, 230, 250, 150), exit, ScaleMode.ScaleToFit, true, 1f);
        GUI.DrawTexture(new Rect(340, 350, 250, 150), credit, ScaleMode.ScaleToFit, true, 1f);

    }
}
