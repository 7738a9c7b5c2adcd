/*
 * Lets the most recently awakened StageObject show one stage variant among its children. SetData
 * activates the child whose name equals the row's unique index and deactivates the others.
 */
using UnityEngine;

public class StageObject : MonoBehaviour
{
    public static StageObject instance = null;

    protected Transform mTransform = null;
    public Transform cachedTransform
    {
        get
        {
            if (null == mTransform)
            {
                mTransform = transform;
            }
            return mTransform;
        }
    }

    private void Awake()
    {
        instance = this;
    }

	public static void SetData(Data_Stage_InfoRow row)
	{
        // Does nothing until some StageObject has run Awake.
        if (instance == null)
        { return; }

        instance.SetObject(row.m_UniqueIndex.ToString());
	}

    private void SetObject(string key)
    {
        int childCount = cachedTransform.childCount;
        for (int i=0; i<childCount; i++)
		{
		    Transform childTrans = cachedTransform.GetChild(i);
            // A key that matches no child name leaves every child inactive.
            childTrans.gameObject.SetActive(childTrans.name == key);
		}
    }
}
