/*
 * Unity component that only holds an Inspector-assigned array of view GameObjects.
 */
using UnityEngine;

public class rViewStack : MonoBehaviour
{
    #region Public Variables
    public GameObject[] viewRefs;
    #endregion
}
