/*
 * Draws a scrollable leaderboard with Unity's immediate-mode GUI. Each OnGUI call rebuilds the
 * whole layout. It places an area half the screen wide, puts a scroll view inside it, then adds a
 * header box, a row of column titles and five rows of fixed text. scrollPosition is the only state
 * kept between calls: Start gives it an initial offset, and BeginScrollView returns the updated
 * offset after each scroll, which is stored back. Every Begin call must be matched by its End
 * call, closed in reverse order.
 */
using UnityEngine;

public class trygui : MonoBehaviour
{
   
    /// <summary>
    /// Scroll offset in pixels; without storing BeginScrollView's result, the view would return to
    /// this value every frame.
    /// </summary>
    private Vector2 scrollPosition;
    public GUISkin Myskin;

    // Start is called before the first frame update
    void Start()
    {
        // Initial offset; e.g. on a 1920x1080 screen, x = 960 - 250 + 960 = 1670 and y = 360.
        scrollPosition = new Vector2((Screen.width / 2) - 250   + (Screen.width/2), (Screen.height / 3) );
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnGUI()
    {
        
        // Assigned before any control so that every control below uses this skin.
        GUI.skin = Myskin;
        // e.g. a 1920x1080 screen gives an area at x 710, y 540, sized 960 by 360.
        GUILayout.BeginArea(new Rect((Screen.width / 2) - 250, Screen.height / 2, Screen.width / 2, (Screen.height / 3) ));
        // Both scrollbars are always shown (true, true), and the view is sized to fill the area.
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, true, true, GUILayout.Height((Screen.height / 3)), GUILayout.Width(Screen.width/2));
        GUILayout.BeginVertical();
        //header
        GUILayout.Box("LEADERBOARD", GUILayout.Width(Screen.width / 2), GUILayout.Height(Screen.height / 3));
           //content
           //row
            GUILayout.BeginHorizontal();
            //empty space
                GUILayout.Space(20);
                GUILayout.Label("Rank", GUILayout.Width(130), GUILayout.Height(50));
                GUILayout.Label("Name", GUILayout.Width(150), GUILayout.Height(50));
                GUILayout.Label("Score", GUILayout.Width(150), GUILayout.Height(50));
                
                GUILayout.EndHorizontal();
            
            
            //second row
           //row
            GUILayout.BeginHorizontal();
            //empty space
                GUILayout.Space(20);
                GUILayout.Label("1", GUILayout.Width(150), GUILayout.Height(100));
                GUILayout.Label("jordan", GUILayout.Width(120), GUILayout.Height(100));
                GUILayout.Label("100", GUILayout.Width(150), GUILayout.Height(100));
                
                GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            GUILayout.Space(20);
            GUILayout.Label("1", GUILayout.Width(150), GUILayout.Height(100));
                GUILayout.Label("jordan", GUILayout.Width(120), GUILayout.Height(100));
                GUILayout.Label("100", GUILayout.Width(150), GUILayout.Height(100));
                
                GUILayout.EndHorizontal();
                GUILayout.BeginHorizontal();
                GUILayout.Space(20);
                GUILayout.Label("1", GUILayout.Width(150), GUILayout.Height(100));
                GUILayout.Label("jordan", GUILayout.Width(120), GUILayout.Height(100));
                GUILayout.Label("100", GUILayout.Width(150), GUILayout.Height(100));
                
                GUILayout.EndHorizontal();
                GUILayout.BeginHorizontal();
                GUILayout.Space(20);
                GUILayout.Label("1", GUILayout.Width(150), GUILayout.Height(100));
                GUILayout.Label("jordan", GUILayout.Width(120), GUILayout.Height(100));
                GUILayout.Label("100", GUILayout.Width(150), GUILayout.Height(100));
                
                GUILayout.EndHorizontal();
                GUILayout.BeginHorizontal();
                GUILayout.Space(20);
                GUILayout.Label("1", GUILayout.Width(150), GUILayout.Height(100));
                GUILayout.Label("jordan", GUILayout.Width(120), GUILayout.Height(100));
                GUILayout.Label("100", GUILayout.Width(150), GUILayout.Height(100));
                
                GUILayout.EndHorizontal();

        // Closes the groups in the reverse order of opening: vertical, then scroll view, then
        // area.
        GUILayout.EndVertical();
        GUILayout.EndScrollView();
        GUILayout.EndArea();
        
    }

   
}
