using UnityEngine;

/// <summary>
/// Sits on the GameObject named "Interface" and opens or closes its panels through the screen stack.
/// </summary>
public class InterfaceScript : MonoBehaviour
{
    public ContextManager contextManager = new ContextManager();

    void Awake()
    {
        Scripts.interfaceScript = this;
    }

    public void MainCenter(string group, string panel, string order)
    {
        GameObject target = transform.Find(group + "/" + panel).gameObject;
        if (order == "Open")
        {
            contextManager.Push_DisableCurView(target);
        }
        else if (order == "Close")
        {
            contextManager.Pop();
        }
    }
}
