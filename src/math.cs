using UnityEngine;

//Leere Komponente: renderMap holt sie, ruft aber nichts an ihr.
[System.Serializable]
public class math : MonoBehaviour {
}
