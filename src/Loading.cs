using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        // Boot scene: loads the menu, scene index 1, on its first frame.
        Application.LoadLevel (1);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void LoadNextScene()
    {
        Application.LoadLevel (1);
    }
}
