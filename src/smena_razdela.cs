/*
 * smena activates razdel[nomer] and deactivates every other section; an index out of range hides
 * them all.
 */
using UnityEngine;

public class smena_razdela : MonoBehaviour {

    public GameObject[] razdel;

    public void smena(int nomer)
    {
        for (int i = 0; i < razdel.Length; i++)
        {
            razdel[i].SetActive(i == nomer);
        }
    }
}
