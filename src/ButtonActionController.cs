using UnityEngine;

/// <summary>
/// Button actions held by AllLinks.Click and QuickLinks.Click
/// </summary>
public class ButtonActionController : MonoBehaviour
{
}
