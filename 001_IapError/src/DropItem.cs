/*
 * Spawns a pickup object near a source transform after a delay and hands it to a TweenAsset aimed
 * at a target. DropAssets starts the SpawnPrefab coroutine on the target's MonoBehaviour. The
 * coroutine reuses an inactive object from the shared static pool or loads one from Resources,
 * then places, scales and rotates it. Gold drops use the coin prefab, and every other drop uses a
 * generic one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using landario;

public class DropItem
{
    /// <summary>
    /// Static pool shared by all drops; entries are told apart by GameObject name, and only key 0
    /// is used here.
    /// </summary>
    public static Dictionary<byte, List<GameObject>> DropItemDic = new Dictionary<byte, List<GameObject>>();
    public static void DropAssets(IntergrationItemInfo _data, Transform _from, Transform _target, float delay)
    {
        if (_target == null)
            return;

        var mono = _target.GetComponent<MonoBehaviour>();
        if (mono == null)
            return;

        // The coroutine runs on the target's object, so it stops if that object is disabled or
        // destroyed.
        mono.StartCoroutine(SpawnPrefab(_data, _from, _target, delay));
    }

    static IEnumerator SpawnPrefab(IntergrationItemInfo _data, Transform _from, Transform _target, float delay)
    {
        var type = (byte)0;
        // Gold is a Cost drop of group 1; only gold uses the coin pickup.
        bool isGold = _data.eItemType == ItemType.Cost && _data.nItemGroup == 1u;
        if (_from == null)
            yield break;

        // Read before the wait, so the spawn point is where the source stood when the drop
        // started.
        var Fromposition = _from.position;

        yield return new WaitForSeconds(delay);

        if (!DropItemDic.ContainsKey(type))
            DropItemDic.Add(type, new List<GameObject>());

        GameObject coinTrans = null;

        for (int i = 0; i < DropItemDic[type].Count; i++)
        {
            if (DropItemDic[type][i] == null)
            {
                // Destroyed entries are pruned; the decrement keeps i on the element that shifted
                // into this slot.
                DropItemDic[type].RemoveAt(i--);
                continue;
            }
            if (DropItemDic[type][i] != null && DropItemDic[type][i].activeSelf == false)
            {
                if (isGold)
                {
                    if (DropItemDic[type][i].name == "coin_idle_01")
                    {
                        coinTrans = DropItemDic[type][i];
                        coinTrans.SetActive(true);
                        break;
                    }
                }
                else if (DropItemDic[type][i].name == "DropItem")
                {
                    coinTrans = DropItemDic[type][i];
                    coinTrans.SetActive(true);
                    break;
                }
            }
        }

        if (coinTrans == null)
        {
            var prefabName = "DropItem";

            if (isGold)
            {
                prefabName = "coin_idle_01";
            }

            coinTrans = Object.Instantiate(Resources.Load("InGameData/DropItem/" + prefabName)) as GameObject;

            if (coinTrans == null)
                yield break;

            coinTrans.name = prefabName;

            DropItemDic[type].Add(coinTrans);
        }

        //place
        var spawnedPos = Fromposition;
        // The int overload of Random.Range(1, 2) returns 1, so the offset stays within the unit
        // sphere; the next lines flatten it to the source height.
        var addPos = Random.insideUnitSphere * Random.Range(1, 2);
        var _Pos = spawnedPos + addPos;
        _Pos.y = Fromposition.y;

        coinTrans.transform.position = _Pos;

        if (isGold) {
            coinTrans.transform.localScale = Vector3.one * 0.7f;
            coinTrans.transform.localRotation = Quaternion.Euler(new Vector3(0, Random.Range(0, 360), 0));
        }
        else {
            coinTrans.transform.localScale = Vector3.one * 1f;
            coinTrans.transform.localRotation = Quaternion.Euler(new Vector3(-90, Random.Range(0, 360), 0));
        }

        var asset = coinTrans.GetComponent<TweenAsset>();

        asset.StartTween(_data, _target, _from);
    }
}
