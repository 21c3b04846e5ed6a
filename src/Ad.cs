using UnityEngine;

/// <summary>
/// Holds only empty Unity callbacks, so attaching it has no effect.
/// </summary>
public class Ad : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    void OnGUI()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
