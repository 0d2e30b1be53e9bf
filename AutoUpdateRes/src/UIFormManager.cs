/*
 * Keeps a registry of UI forms keyed by GameObject name, plus two last-in stacks: modal forms and
 * shown non-modal forms. The active form is the top modal form if there is one, otherwise the top
 * non-modal form. Each show or hide compares the active form before and after, and informs
 * listeners when it differs. OpenForm loads a prefab from Resources, parents it under a named
 * anchor object and passes it to ShowUIForm. HideUIForm and CloseForm unwind the stacks and
 * re-show the form beneath. OnLevelWasLoaded wipes all state, listeners included, and Initiate
 * runs it after destroying leftover anchor children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIFormManager : Singleton<UIFormManager>
{
    /// <summary>
    /// Seconds of OnUpdate time with no active form; reset to 0 whenever a form is shown or active,
    /// and read by IsBlockingClick.
    /// </summary>
    private float fEllapsSinceNoForm = 0f;
    /// <summary>
    /// Name-to-UIForm registry; a name missing here makes GetForm return null even if the name is
    /// still listed in a stack.
    /// </summary>
    private Hashtable mUISet = new Hashtable();

    private List<string> lstModalForms = new List<string>();  //当前的模态窗体
    private List<string> lstForms = new List<string>();  //非模态窗体且处于显示状态的窗体
    /// <summary>
    /// Parent form name to the names of its child forms, filled only by ShowUIForm calls with
    /// isHideLastUI false and a parent name; ClearAllChilds consumes it.
    /// </summary>
    private Dictionary<string, List<string>> DiParentChilds = new Dictionary<string, List<string>>();

    /// <summary>
    /// Depth handed to every DoShowUI call; AddNextPanelDepth sets it directly and a level load
    /// resets it to 0.
    /// </summary>
    private int iNextPrefabPanelDepth = 0;

    public int InsNextPanelDepth { get { return iNextPrefabPanelDepth; } }

    public bool IsUIActived()
    {
        return lstModalForms.Count > 0 || lstForms.Count > 0;
    }

    public class ActiveFormChangedEvent 
    {
        /// <summary>
        /// Either field may be null, e.g. old is null when the first form opens and active is null
        /// after the last one is hidden.
        /// </summary>
        public UIForm old;
        public UIForm active;

        public ActiveFormChangedEvent(UIForm old_, UIForm active_)
        {
            old = old_;
            active = active_;
        }
    }

    public interface FormChangeListener
    {
        /// <summary>
        /// NotifyActiveFormChanged does not read the returned value.
        /// </summary>
        bool OnActiveFormChanged(ActiveFormChangedEvent evFormChange);
    }
    /// <summary>
    /// OnLevelWasLoaded clears this list, so listeners added before Initiate or a level load are
    /// dropped.
    /// </summary>
    private List<FormChangeListener> lstListeners = new List<FormChangeListener>();

    /// <summary>
    /// Destroys leftover children under the three anchor objects, keeping only the child named Bg
    /// under Anchor_Center_Out, then resets all tracking through OnLevelWasLoaded.
    /// </summary>
    public override bool Initiate()
    {
        GameObject goCenter = GameObject.Find("Anchor_Center");
        if (goCenter != null)
        {
            for (int i = goCenter.transform.childCount - 1; i >= 0; --i)
                UnityEngine.GameObject.Destroy(goCenter.transform.GetChild(i).gameObject);
        }

        GameObject goCenterUp = GameObject.Find("Anchor_Center_Up");
        if (goCenterUp != null)
        {
            for (int i = goCenterUp.transform.childCount - 1; i >= 0; --i)
                UnityEngine.GameObject.Destroy(goCenterUp.transform.GetChild(i).gameObject);
        }

        GameObject goCenterOut = GameObject.Find("Anchor_Center_Out");
        if (goCenterOut != null)
        {
            for (int i = goCenterOut.transform.childCount - 1; i >= 0; --i)
            {
                if (goCenterOut.transform.GetChild(i).gameObject.name != "Bg")
                {
                    UnityEngine.GameObject.Destroy(goCenterOut.transform.GetChild(i).gameObject);
                }
                    
            }
        }

        OnLevelWasLoaded(1);
        Ready = true;
        return true;
    }

    /// <summary>
    /// The level argument is not read; every call empties the registry, both stacks, the listeners
    /// and the parent-child map, zeroes the panel depth, then unloads unused assets and forces a
    /// collection.
    /// </summary>
    public void OnLevelWasLoaded(int level)
    {
        mUISet.Clear();
        lstModalForms.Clear();
        lstForms.Clear();
        lstListeners.Clear();
        DiParentChilds.Clear();
        iNextPrefabPanelDepth = 0;
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    public void ShowUIForm(UIForm Form,
        UILayerType ShowLayer = UILayerType.LATER_UP,
        UIForm.ShowHideDirection ShowDirection = UIForm.ShowHideDirection.none,
        UIForm.ShowHideDirection HideDirection = UIForm.ShowHideDirection.none,
        bool isHideLastUI = true,
        string strFormParentName = null)
    {
        string strName = Form.gameObject.name;
        // The active form is captured before any list changes so the notification at the end can
        // compare before and after.
        UIForm ActiveForm = GetActiveForm();
        // Removing an existing entry first means re-showing a form moves it to the top of the
        // stack instead of adding a duplicate.
        if (lstForms.Contains(strName))
        {
            lstForms.Remove(strName);
        }
        if (mUISet.ContainsKey(strName))
        {
            mUISet.Remove(strName);
        }

        if (isHideLastUI)
        {
            // Only the previous top non-modal form is hidden; the modal stack is untouched.
            if (lstForms.Count > 0)
            {
                UIForm InTopForm = GetForm(lstForms[lstForms.Count - 1]);
                if (InTopForm != null)
                {
                    InTopForm.DoHideUI(ShowDirection, HideDirection);
                }
            }
        }
        else
        {
            // Parent links are recorded only when the previous form stays visible.
            if (strFormParentName != null)
            {
                if (DiParentChilds.ContainsKey(strFormParentName))
                {
                    DiParentChilds[strFormParentName].Add(strName);
                }
                else
                {
                    List<string> Temp = new List<string>();
                    Temp.Clear();
                    Temp.Add(strName);
                    DiParentChilds.Add(strFormParentName, Temp);
                }
            }
        }

        mUISet.Add(strName, Form);

        lstForms.Add(strName);

        // Panel depth comes from the shared iNextPrefabPanelDepth, not from the stack position.
        Form.DoShowUI(iNextPrefabPanelDepth, ShowLayer, ShowDirection, strFormParentName);

        fEllapsSinceNoForm = 0.0f;
        UIForm curActiveForm = GetActiveForm();
        if (ActiveForm != curActiveForm)
            NotifyActiveFormChanged(ActiveForm, curActiveForm);
    }

    /// <summary>
    /// Assigns rather than adds: AddNextPanelDepth(10) from depth 3 leaves depth 10.
    /// </summary>
    public void AddNextPanelDepth(int iChange)
    {
        iNextPrefabPanelDepth = iChange;
    }

    /// <summary>
    /// Undoes an earlier depth change only if nothing has changed it since: with depth 10,
    /// ChangeNextPanelDepth(0, 10) restores 0, while with depth 20 it does nothing.
    /// </summary>
    public void ChangeNextPanelDepth(int iDepthOld, int iDepthAdd)
    {
        if (iNextPrefabPanelDepth == (iDepthOld + iDepthAdd))
        {
            iNextPrefabPanelDepth = iDepthOld;
        }
    }

    ///show做一次模态执行
    public void ShowUIFormModal(UIForm Form,
        UIForm.ShowHideDirection Direction = UIForm.ShowHideDirection.none)
    {
        UIForm ActiveForm = GetActiveForm();

        string strName = Form.gameObject.name;

        // Same move-to-top handling as ShowUIForm, but on the modal stack; the non-modal stack is
        // left as is.
        if (lstModalForms.Contains(strName))
        {
            lstModalForms.Remove(strName);
        }

        if (mUISet.ContainsKey(strName))
        {
            mUISet.Remove(strName);
        }

        // The previous top modal form is always hidden, with no option to keep it visible.
        if (lstModalForms.Count > 0)
        {
            UIForm topForm = GetForm(lstModalForms[lstModalForms.Count - 1]);
            if (topForm != null)
            {
                topForm.DoHideUI(UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none);
            }
        }

        if (!mUISet.ContainsKey(strName))
        {
            mUISet.Add(strName, Form);
        }

        lstModalForms.Add(strName);

        // Modal forms always show on LATER_UP and take no parent name.
        Form.DoShowUI(iNextPrefabPanelDepth, UILayerType.LATER_UP, Direction);

        fEllapsSinceNoForm = 0.0f;
        UIForm curActiveForm = GetActiveForm();
        if (ActiveForm != curActiveForm)
            NotifyActiveFormChanged(ActiveForm, curActiveForm);
    }

    //Hide模态在过渡中，不隐藏
    public void HideUIForm(UIForm Form, UIForm.ShowHideDirection Direction = UIForm.ShowHideDirection.none, bool isDestroy = false)
    {
        //界面正在切换中...
        foreach (string key in lstForms)
        {
            // Any non-modal form still animating turns the whole call into a no-op, even for a
            // modal form, so the form may stay on its stacks.
            UIForm fm = GetForm(key);
            if (fm != null && fm.isPlayeAni == true)
            {
                return;
            }
        }

        UIForm ActiveForm = GetActiveForm();
        string strName = Form.gameObject.name;
        //从模态队列中删除
        if (lstModalForms.Contains(strName))
        {
            // A form listed on both stacks is hidden once per stack.
            Form.DoHideUI(UIForm.ShowHideDirection.none, Direction, isDestroy);
            lstModalForms.Remove(strName);
            if (lstModalForms.Count > 0)
            {
                UIForm topForm = GetForm(lstModalForms[lstModalForms.Count - 1]);
                if (topForm != null)
                {
                    // The newly exposed top form is re-shown on LATER_DOWN.
                    topForm.DoShowUI(iNextPrefabPanelDepth, UILayerType.LATER_DOWN);
                }
            }
        }
        //从普通窗体队列中删除
        if (lstForms.Contains(strName))
        {
            Form.DoHideUI(UIForm.ShowHideDirection.none, Direction, isDestroy);

            lstForms.Remove(strName);
            if (lstForms.Count > 0)
            {
                UIForm topForm = GetForm(lstForms[lstForms.Count - 1]);
                if (topForm != null)
                {
                    topForm.DoShowUI(iNextPrefabPanelDepth, UILayerType.LATER_DOWN);
                }
            }
        }

        // The registry entry is dropped even when the name was on neither stack.
        mUISet.Remove(strName);
        UIForm curActiveForm = GetActiveForm();
        if (ActiveForm != curActiveForm)
            NotifyActiveFormChanged(ActiveForm, curActiveForm);
    }

    public void RemoveChild(string strParentName, string strChildName)
    {
        // Null or empty names are ignored; only the link is removed, and the child form stays
        // shown and registered.
        if (strParentName == null || strChildName == null || strParentName == string.Empty || strChildName == string.Empty)
        {
            return;
        }
        if (DiParentChilds.ContainsKey(strParentName))
        {
            DiParentChilds[strParentName].Remove(strChildName);
        }
    }

    public void ClearAllChilds(string strName)
    {
        if (DiParentChilds.ContainsKey(strName))
        {
            // Each child is looked up before its entries are removed, closed through
            // CloseUIAndeDistory, then dropped by name from both stacks and the registry;
            // afterwards the parent's entry is deleted and unused assets are unloaded.
            foreach (string strChilds in DiParentChilds[strName])
            {
                UIForm ChildForm = GetForm(strChilds);
                if (ChildForm != null)
                {
                    ChildForm.CloseUIAndeDistory();
                }
                if (lstModalForms.Contains(strChilds))
                {
                    lstModalForms.Remove(strChilds);
                }
                if (mUISet.Contains(strChilds))
                {
                    mUISet.Remove(strChilds);
                }
                if (lstForms.Contains(strChilds))
                {
                    lstForms.Remove(strChilds);
                }
            }

            DiParentChilds.Remove(strName);

            GC.Collect();
            Resources.UnloadUnusedAssets();
        }
    }

    public void HideAllNonModal()
    {
        if (lstForms.Count <= 0)
            return;

        UIForm ActiveForm = GetActiveForm();
        // Only the top non-modal form gets DoHideUI; forms beneath it get no call and are only
        // dropped from the registry and the stack.
        UIForm InTopForm = GetForm(lstForms[lstForms.Count - 1]);
        if (InTopForm)
            InTopForm.DoHideUI(UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none);

        foreach (string NonMoal in lstForms)
            mUISet.Remove(NonMoal);

        lstForms.Clear();

        UIForm curActiveForm = GetActiveForm();
        if (ActiveForm != curActiveForm)
            NotifyActiveFormChanged(ActiveForm, curActiveForm);
    }

    public void HideAllForms()
    {
        // HideUIForm can return early while a form animates, so each pass also removes and
        // destroys the active form directly; the loop ends once GetActiveForm finds nothing, and
        // OnLevelWasLoaded then resets everything, listeners included.
        while (true)
        {
            UIForm form = GetActiveForm();
            if (form == null)
                break;

            HideUIForm(form);
            mUISet.Remove(form.gameObject.name);
            lstModalForms.Remove(form.gameObject.name);
            lstForms.Remove(form.gameObject.name);
            UnityEngine.GameObject.Destroy(form.gameObject);
        }

        OnLevelWasLoaded(1);
    }

    ///返回栈顶
    public UIForm GetActiveForm()
    {
        // Modal forms take precedence: with modal stack [A] and non-modal stack [B, C], A is
        // returned.
        if (lstModalForms.Count > 0)
        {
            return GetForm(lstModalForms[lstModalForms.Count - 1]);
        }
        return GetActiveNonModalForm();
    }

    public UIForm GetActiveNonModalForm()
    {
        if (lstForms.Count > 0)
        {
            return GetForm(lstForms[lstForms.Count - 1]);
        }
        return null;
    }

    /// 获取窗体
    public UIForm GetForm(string Name)
    {
        // Null is filtered out because Hashtable throws on a null key; an unknown name yields null
        // from the indexer.
        if (Name == null)
            return null;
        return mUISet[Name] as UIForm;
    }

    /** 窗体变化事件*/
    private void NotifyActiveFormChanged(UIForm last_form, UIForm cur_form)
    {
        if (lstListeners.Count <= 0)
            return;

        // Each listener gets its own new event object.
        foreach (FormChangeListener lsn in lstListeners)
        {
            lsn.OnActiveFormChanged(new ActiveFormChangedEvent(last_form, cur_form));
        }
    }

    public void AddFormChangeListener(FormChangeListener lsn)
    {
        if (lsn == null)
            return;
        lstListeners.Add(lsn);
    }

    public bool IsActiveForm(UIForm fm)
    {
        if (fm == null)
            return false;

        return GetActiveForm() == fm;
    }

    public bool IsActiveNonModalForm(UIForm fm)
    {
        if (fm == null)
            return false;

        return GetActiveNonModalForm() == fm;
    }

    public void OnUpdate(float time)
    {
        UIForm cur = GetActiveForm();
        // Time only accumulates while no form is active.
        if (cur == null)
            fEllapsSinceNoForm += time;
        else
            fEllapsSinceNoForm = 0.0f;
    }

    public bool IsBlockingClick()
    {
        // Clicks are blocked whenever a form is active and for 0.1 s after the last one closes:
        // with OnUpdate(0.016) each frame, the sum is 0.096 after six frames (still blocking) and
        // 0.112 after seven.
        if (fEllapsSinceNoForm < 0.1f)
            return true;
        return false;
    }

    public static T GetForm<T>() where T : UIForm
    {
        // Looks up by the full type name from typeof(T).ToString(), which matches forms whose
        // GameObject OpenForm gave that name.
        T rst = Singleton<UIFormManager>.Instance.GetForm(typeof(T).ToString()) as T;
        return rst;
    }
    /*
     * 窗体被加载到场景的操作先统一处理
     */
    public static T OpenForm<T>(UILayerType ShowLayer = UILayerType.LATER_UP,
        UIForm.ShowHideDirection ShowDirection = UIForm.ShowHideDirection.none,
        UIForm.ShowHideDirection HideDirection = UIForm.ShowHideDirection.none,
        UIAnchorType Location = UIAnchorType.CENTER,
        bool DoShow = true,
        string PrefabName = null,
        bool isHideLastUI = true,
        string strFormParentName = null) where T : UIForm
    {
        // Opening is refused, returning null, while any non-modal form is animating.
        foreach (string key in Singleton<UIFormManager>.Instance.lstForms)
        {
            UIForm fm = Singleton<UIFormManager>.Instance.GetForm(key);
            if (fm != null && fm.isPlayeAni == true)
            {
                return null;
            }
        }

        // An already registered form is reused, so only its showing is repeated.
        T RstForm = UIFormManager.GetForm<T>();
        if (RstForm == null)
        {
            string UIFormName = typeof(T).ToString();
            // PrefabName only changes which asset is loaded under Resources/Prefab; the instance
            // is still named after the type so GetForm<T> finds it.
            string FormName = PrefabName == null ? UIFormName : PrefabName;

            FormName = "Prefab/" + FormName;

            GameObject goRes = Resources.Load(FormName) as GameObject;
            if (goRes != null)
            {
                // Location picks the parent anchor; any other value falls back to Anchor_Center.
                string CanvasName = "Anchor_Center";
                if (Location == UIAnchorType.CENTER_UP)
                {
                    CanvasName = "Anchor_Center_Up";
                }
                else if (Location == UIAnchorType.CENTER_OUT)
                {
                    CanvasName = "Anchor_Center_Out";
                }

                GameObject Canvas = GameObject.Find(CanvasName);
                GameObject go = UnityEngine.GameObject.Instantiate(goRes) as GameObject;
                if (Canvas != null && go != null)
                {
                    // Local scale and position are saved before reparenting and written back
                    // after, since setting transform.parent keeps the world transform.
                    Vector3 sc = go.transform.localScale;
                    Vector3 localPos = go.transform.localPosition;

                    go.name = UIFormName;
                    go.transform.parent = Canvas.transform;
                    go.transform.localPosition = localPos;
                    go.transform.localScale = sc;
                    // If the anchor object is not found, RstForm stays null and nothing is shown.
                    RstForm = go.GetComponent<T>();
                }
                goRes = null;
                Canvas = null;
                go = null;
            }
        }
        // With DoShow false the instance is returned but not registered, so GetForm<T> cannot find
        // it until it is shown.
        if (RstForm != null && DoShow)
            Singleton<UIFormManager>.Instance.ShowUIForm(RstForm, ShowLayer, ShowDirection, HideDirection, isHideLastUI, strFormParentName);
        return RstForm;
    }

    /*
     *强制删除
    */
    public static void CloseForm(UIForm Form, UIForm.ShowHideDirection Direction = UIForm.ShowHideDirection.none, bool isDestroy = false)
    {
        if (Form == null)
            return;
        // HideUIForm may return early during an animation; the cleanup below does not depend on
        // it.
        Singleton<UIFormManager>.Instance.HideUIForm(Form, Direction, isDestroy);

        // Only a close with no direction drops the form from all tracking and destroys its
        // GameObject; with a direction the GameObject is not destroyed here.
        if (Direction == UIForm.ShowHideDirection.none)
        {
            Singleton<UIFormManager>.Instance.lstForms.Remove(Form.gameObject.name);
            Singleton<UIFormManager>.Instance.lstModalForms.Remove(Form.gameObject.name);
            Singleton<UIFormManager>.Instance.mUISet.Remove(Form.gameObject.name);
            UnityEngine.GameObject.Destroy(Form.gameObject);
            Resources.UnloadUnusedAssets();
        }
    }
    /*
     * 根据类型强制删除
    */
    public static void CloseForm<T>() where T : UIForm
    {
        T t = GetForm<T>();
        if (t != null)
        {
            CloseForm(t);
            t = null;
        }
    }

    /// <summary>
    /// 根据类型判断该窗口是否激活
    /// </summary>
    public static bool IsActive<T>() where T : UIForm
    {
        bool isActive = false;
        // 调用另一种方法获取指定窗口
        T t = GetForm<T>();
        if (t != null)
        {
            // True only if the form is registered and active in the hierarchy; a registered but
            // deactivated form counts as inactive.
            isActive = t.gameObject.activeInHierarchy;
            t = null;
        }
        return isActive;
    }

    /// <summary>
    /// 关闭全部模态窗口
    /// </summary>
    public void CloseAllModalForm()
    {
        // Only DoHideUI is called and the modal list is cleared; registry entries remain and no
        // listeners are notified.
        if (lstModalForms.Count > 0)
        {
            for (int i = 0; i < lstModalForms.Count; i++)
            {
                UIForm topForm = GetForm(lstModalForms[lstModalForms.Count - 1]);
                if (topForm != null)
                {
                    topForm.DoHideUI(UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none);
                }
            }
            lstModalForms.Clear();
        }
    }
}
