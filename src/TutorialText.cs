using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty component with no behaviour in the shown code.
/// </summary>
public class TutorialText : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
