// A stand-in for Unity's UI package: the button through which the host clicks.
namespace UnityEngine.UI;

public class Button : Component
{
    public System.Action onClick;
}
