/*
 * Puts a pet beside its owner. Init records the owner and loads the model asynchronously from the
 * asset bundle named in the owner's resource table row. Update then walks the pet after the owner
 * every frame. Init must run before the pet's first Update, since a missing Owner destroys the
 * pet.
 */
using UnityEngine;

/// <summary>
/// A player's pet: loads the model of its resource id under itself and follows its owner.
/// </summary>
public class Pet : MonoBehaviour
{
    public GameObject Model;
    public Unit Owner;
    public float FollowDistance = 1.5f;
    public float MoveSpeed = 5f;

    public void Init(uint resourceId, Unit _owner)
    {
        Owner = _owner;
        ResourceLowData.UnitInfo info = Immortal<LowDataMgr>.instance.GetResourceUnitData(resourceId);
        if (info == null)
        {
            return;
        }

        AssetbundleLoader.instance.AssetLoad(info.modelFile + ".assetbundle", (GameObject prefab) =>
        {
            // The load can finish after the pet is destroyed; Unity's == reports a destroyed
            // component as null, so the callback stops.
            if (prefab == null || this == null)
            {
                return;
            }
            // A repeated Init replaces the earlier model instead of stacking a second one.
            if (Model != null)
            {
                Destroy(Model);
            }
            Model = Instantiate(prefab) as GameObject;
            Model.transform.parent = transform;
            Model.transform.localPosition = Vector3.zero;
            Model.transform.localRotation = Quaternion.identity;
            Model.transform.localScale = Vector3.one * info.sizeField;
            Model.SetActive(GameDefine._GameOptionData.LeaderPet);
        });
    }

    /// <summary>
    /// Walks toward the owner until within FollowDistance; the pet goes with its owner's removal.
    /// </summary>
    void Update()
    {
        if (Owner == null)
        {
            Destroy(gameObject);
            return;
        }

        Vector3 dir = Owner.cachedTransform.position - transform.position;
        dir.y = 0f;
        // The pet aims at a point FollowDistance short of the owner. Example: the owner is 4 units
        // away with FollowDistance 1.5, so the pet aims 2.5 units ahead and moves at most
        // MoveSpeed × deltaTime per frame.
        if (dir.magnitude > FollowDistance)
        {
            transform.rotation = Quaternion.LookRotation(dir);
            transform.position = Vector3.MoveTowards(transform.position, Owner.cachedTransform.position - dir.normalized * FollowDistance, MoveSpeed * Time.deltaTime);
        }
    }
}
