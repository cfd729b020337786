using UnityEngine;

public class WindZoneMover : MonoBehaviour
{
    private float phase;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Phase keeps decreasing, and the sine repeats about every 5.2 s (2π / 1.2).
        phase -= Time.deltaTime * 1.2f;
        // Keeps x and z, and moves y between 120 and 280 around a height of 200.
        transform.position = new Vector3(transform.position.x, 200+(Mathf.Sin(phase)*80), transform.position.z);
    }
}
