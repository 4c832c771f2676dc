/// <summary>
/// Turns the object from gyroscope rotation rates each frame: Awake enables and caches the gyro,
/// and Update adds scaled unbiased rates to local Euler angles within limits.
/// </summary>
public class GyroCameraController : UnityEngine.MonoBehaviour {
    private UnityEngine.Gyroscope gyro;
    private UnityEngine.Quaternion initialRotation;
    private void Awake(){
        UnityEngine.Input.gyro.enabled = true;
        gyro = UnityEngine.Input.gyro;
        gyro.enabled = true;
        initialRotation = base.transform.rotation;
    }
    public float moveSpeed = 5f;
    // Update is called once per frame
    private void Update(){
        float h;
        float j;
        h = gyro.rotationRateUnbiased.y * moveSpeed * -0.1f;
        j = gyro.rotationRateUnbiased.x * moveSpeed * 0.1f;
        float x = base.transform.localEulerAngles.x;
        float y = base.transform.localEulerAngles.y;
        float z = base.transform.localEulerAngles.z;
        // j is subtracted from x, so these checks stop pitch from moving below 335 or above 355.
        if (x < 335f && j > 0f){
            j = 0f;
        }
        else if (x > 355f && j < 0f){
            j = 0f;
        }
        // Yaw stops turning down past 335 or up past 30, keeping it near 0 across the wrap.
        if (y < 335f && y > 180f && h < 0f){
            h = 0f;
        }
        else if (y > 30f && y < 90f && h > 0f){
            h = 0f;
        }
        base.transform.localEulerAngles = new UnityEngine.Vector3(x + j * -1f, y + h, z);
    }
}
