using UnityEngine;

public class AdForPause : MonoBehaviour
{
    void OnEnable()
    {
        // Runs on every enable, so each time the pause screen opens it requests the "pause"
        // placement.
        GBNHZshow.Instance.Show("pause");
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
