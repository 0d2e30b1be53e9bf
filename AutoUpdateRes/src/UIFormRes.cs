/*
 * Returns the scene object with the given name if one exists; otherwise it instantiates the prefab
 * at res_path under the named anchor, keeps the prefab's local position and scale, and renames it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class UIFormRes
{
    public static GameObject GetUIForm(string obj_name, string res_path , string anchor_name)
    {
        GameObject form = GameObject.Find(obj_name);
        if (form)
        {
            return form;
        }
        GameObject prefab = Resources.Load(res_path) as GameObject;
        // Returns null, creating nothing, if the prefab or the anchor is missing.
        if(prefab == null)
        {
            return null;
        }

        GameObject anchor = GameObject.Find(anchor_name);
        if(anchor == null)
        {
            return null;
        }

        form = UnityEngine.GameObject.Instantiate(prefab) as GameObject;
        if (form)
        {
            Vector3 sc = form.transform.localScale;
            Vector3 pos = form.transform.localPosition;
            form.transform.parent = anchor.transform;
            form.transform.localPosition = pos;
            form.transform.localScale = sc;
            form.name = obj_name;
        }
        return form;
    }
}
