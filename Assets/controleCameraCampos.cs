using UnityEngine;

// A outra parte da classe parcial controleCamera: os campos ajustáveis no inspetor.
public partial class controleCamera : MonoBehaviour {
	public float velocidadeRotacao;
}
