/*
 * Shows each story panel until it has been closed once, remembering closed panels by index in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoryPanel : MonoBehaviour
{
    public GameObject[] storyPanel;

    void Start()
    {
        for (int i = 0; i < storyPanel.Length; i++)
        {
            if (!PlayerPrefs.HasKey("StoryText" + i))
            {
                PlayerPrefs.SetString("StoryText" + i, "On");
            }
        }
        // Panels are only hidden here, never shown, so a panel whose key is On keeps its scene
        // state.
        IsStoryPanelActive();
    }

    void IsStoryPanelActive()
    {
        for (int i = 0; i < storyPanel.Length; i++)
        {
            if (PlayerPrefs.GetString("StoryText" + i) == "Off")
            {
                storyPanel[i].SetActive(false);
            }
        }
    }

    public void CloseStoryPanel(int index)
    {
        PlayerPrefs.SetString("StoryText" + index, "Off");
    }
}
