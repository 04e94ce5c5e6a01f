/*
 * Turns three clock hands around their local z axis every frame to match the system's local time.
 */
using UnityEngine;

public class relogio : MonoBehaviour {
    /// <summary>
    /// 30 degrees per hour; hours run from 0 to 23, so 15:00 gives 450 degrees, the same pose as
    /// 3:00.
    /// </summary>
    const float hoursToDegrees = 360.0f / 12.0f;
	const float minutesToDegrees = 360.0f / 60.0f;
	const float secondsToDegrees = 360.0f / 60.0f;
	
	public Transform Hora;
	public Transform Minuto;
	public Transform Segundo;

	void Start () {
	
	}
	
	// Faz os ponteiros funcionarem com base na hora local do sistema
	void Update () {
		System.DateTime time = System.DateTime.Now;
		Hora.localRotation = Quaternion.Euler(0.0f,0.0f,time.Hour * hoursToDegrees);
		Minuto.localRotation = Quaternion.Euler(0.0f,0.0f,time.Minute * minutesToDegrees);
		Segundo.localRotation = Quaternion.Euler(0.0f,0.0f,time.Second * secondsToDegrees);
	}
}
