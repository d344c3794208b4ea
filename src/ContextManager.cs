/*
 * Keeps a stack of UI page GameObjects and shows or hides them as pages are replaced, stacked,
 * overlaid or popped. The top of the stack is the current page. Each push method activates the new
 * page, and they differ in whether the old top is hidden, kept or removed. Every show or hide goes
 * through SetActive, which also switches the page's ancestors below the Interface object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ContextManager
{
    public Stack<GameObject> _objectStack = new Stack<GameObject>();

    public ContextManager()
    {
        Debug.Log("ContextManager.程序入口.............5");
    }

    /// <summary>
    /// 切换主要的页面，前一个页面清空，替换下一个
    /// </summary>
    public void Exchange(GameObject nextObject)
    {
        // Pops rather than peeks, so the replaced page leaves the stack and the depth stays the
        // same; on an empty stack this is a plain push.
        if (_objectStack.Count != 0)
        {
            GameObject cur = _objectStack.Pop();
            SetActive(cur, false);
            Debug.Log("[ContextManager] Push..............................??????????????????????????????????");
        }
        _objectStack.Push(nextObject);
        SetActive(nextObject, true);
    }

    // 将当前最后的页面隐藏，在现实新的页面
    public void Push_DisableCurView(GameObject nextObject)
    {
        if (_objectStack.Count != 0)
        {
            GameObject cur = _objectStack.Peek();
            SetActive(cur, false);
        }
        _objectStack.Push(nextObject);
        SetActive(nextObject, true);
    }
    // 将当前页面清空，显示新的页面
    public void Push_DisableCurView_Clear(GameObject nextObject)
    {
        // Only the top page is hidden before Clear; lower pages keep whatever active state they
        // had.
        if (_objectStack.Count != 0)
        {
            GameObject cur = _objectStack.Peek();
            SetActive(cur, false);
        }
        _objectStack.Clear();
        _objectStack.Push(nextObject);
        SetActive(nextObject, true);
    }

    // 保留当前页面，在显示新的页面

    public void Push_UnDisableCurView(GameObject nextObject)
    {
        // The current page stays active and on the stack, so the new page overlays it and Pop
        // returns to it.
        _objectStack.Push(nextObject);
        SetActive(nextObject, true);
    }

    //返回到前一个页面，有效！
    public void Pop()
    {
        if (_objectStack.Count != 0)
        {
            GameObject cur = _objectStack.Pop();
            SetActive(cur, false);
        }
        // After removing the top, the page beneath is reactivated; popping the last page leaves no
        // stack page shown.
        if (_objectStack.Count != 0)
        {
            GameObject cur = _objectStack.Peek();
            SetActive(cur, true);
        }

    }

    /// <summary>
    /// 取出当前页面
    /// </summary>
    public GameObject GetCurObject()
    {
        if (_objectStack.Count != 0)
        {
            return _objectStack.Peek();
        }
        return null;
    }

    //取出当前页面的上一个页面
    public GameObject GetLastObject()
    {
        if (_objectStack.Count >= 2)
        {
            // Stack has no indexed peek, so the top is briefly popped to read the second entry and
            // then pushed back, leaving the stack unchanged.
            GameObject cur = _objectStack.Pop();
            GameObject last = _objectStack.Peek();
            _objectStack.Push(cur);
            return last;
        }
        return null;
    }

    /// <summary>
    /// 清空页面
    /// </summary>
    public void Clear()
    {
        // Only empties the stack; the pages themselves are neither hidden nor shown.
        if (_objectStack.Count != 0)
        {
            _objectStack.Clear();
        }
    }

    /// <summary>
    /// 得到最上层的页面
    /// </summary>
    public GameObject PeekOrNull()
    {
        if (_objectStack.Count != 0)
        {
            return _objectStack.Peek();
        }
        return null;
    }

    public void SetActive(GameObject go, bool state)
    {
        if (go == null)
        {
            return;
        }

        List<GameObject> ancestors = new List<GameObject>();
        Transform parent = go.transform.parent;
        GameObject parentObject = parent != null ? parent.gameObject : null;

        // Collects parents from the nearest outward, stopping before an object named Interface, or
        // at the scene root if there is none. For a page under Interface/Menu/Shop, the ancestors
        // are Shop then Menu.
        while (parentObject != null && parentObject.name != "Interface")
        {
            ancestors.Add(parentObject);
            parent = parentObject.transform.parent;
            parentObject = parent != null ? parent.gameObject : null;
        }

        if (ancestors.Count > 0)
        {
            foreach (GameObject ancestor in ancestors)
            {
                // Ancestors are switched too, because a page under an inactive parent stays
                // hidden; hiding a page therefore also hides its ancestors and everything else
                // under them.
                if (ancestor.activeSelf != state)
                {
                    ancestor.SetActive(state);
                }
            }
        }

        if (go.activeSelf != state)
        {
            go.SetActive(state);
        }
    }
}
