// Stand-in for the car controller asset (RCC_CarControllerV3): a component on the bus. No member
// of it is called; the bus is not driven here.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
}
