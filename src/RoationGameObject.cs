using UnityEngine;

public class RoationGameObject : MonoBehaviour {
    public int _speed;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Rotation();
	}

    void Rotation()
    {
        // Quaternion.Euler takes degrees, so _speed is degrees per second. A negative value spins
        // the other way.
        gameObject.transform.rotation *= Quaternion.Euler(0, 0, _speed * Time.deltaTime);
    }

}
