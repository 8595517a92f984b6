/*
 * Shows the player's main unit model on a lobby board and keeps it in step with game events. While
 * enabled, the board applies UI lighting and listens for setMainUnitChar and WeaponeEffectChange.
 * These events rebuild the model or refresh its weapon effect unless UseAutoTranform is false.
 * CreateUnitModel works out which resource to show through getResourceId, loads it under the
 * rotating parent and restyles its materials. It then starts the idle clip and applies the weapon
 * effect and the caller's callback. Tapping the touch area plays victory followed by idle, calls
 * unitTouchCallback and plays the unit's click sound.
 */
using UnityEngine;
using System.Collections;

public class UIUnitBoard : MonoBehaviour
{
    /// <summary>
    /// 좌측,중앙,우측 정렬된 모델 위치변경용
    /// </summary>
    public enum eBoardAlign
    {
        Left = 0,
        Center,
        Right,
        MAX
    }

    // 전체 배경
    public GameObject[] LobbyBg_Plane;

    // 카메라, 모델이 붙게 될 부모, 터치시 회전 이벤트를 받을 영역
    public GameObject goMainUnitCam;
    public GameObject goMainUnitParent;
    public GameObject goMainUnitTouchArea;

    // 캐릭터 바로 뒤에 깔릴 plate
    public GameObject goBG_Plate;

    // 인벤토리 탭에서 사용될 배경
    public GameObject goTileBGSimple;

    // 모델 생성용 부모 오브젝트
    public GameObject goCube;

    // 현재 캐릭터 모델
    GameObject goMainUintModel;

    // 현재 로드된 모델 리소스 id
    uint LoadedUnitresourceId;

    // 무기 이펙트 쓸거면 추가
    uint nWeapone_Enchant;
    /// <summary>
    /// The weapon id and enchant count are kept between calls so setMainUnitChar can rebuild the
    /// model with the current weapon effect; an id of 0 means no effect.
    /// </summary>
    uint nWeapone_Id;

    // 현재 모델이 그려지고 있는 보드ui 의 정렬 속성
    eBoardAlign m_eAlign;
    /// <summary>
    /// Picks between the inventory framing and the normal framing in setCamPosition; it is set by
    /// setCharAlign.
    /// </summary>
    bool m_isInven;

    // 모델 에니메이션
    Animation _Anim;

    // 모델 발밑에 붙을 이펙트
    GameObject PlaneFireEffect;

    //보드 UI들의 Main Light
    private System.Collections.Generic.List<Light> listMainDirLight = new System.Collections.Generic.List<Light>();

    // 오른쪽으로 갈수록 좌표즌이 점점 더 증가해야하는 정렬 예정 보드 UI들을 위해 기준 좌표 수치
    float fObjectMoveRange = -200.0f;
    /// <summary>
    /// Offsets per alignment step: the camera moves -200 and the touch area +350 on local x for
    /// each step, so Right (2) moves them by -400 and +700.
    /// </summary>
    float fUIMoveRange = 350.0f;

    // 기본 3D모델 뷰 및 인벤토리 모델뷰의 기준 좌표
    Vector3 vNormalCamOriginPos = new Vector3(-57.0f, -99.0f, 0.0f);
    /// <summary>
    /// The normal origin's x is -57 on this board; setCamPosition restores one of these positions
    /// before adding the alignment offset.
    /// </summary>
    Vector3 vInvenCamOriginPos = new Vector3(19.4f, -107.6f, 0.0f);

    void Awake()
    {
        // Event-driven rebuilding is on by default; a caller can turn it off after Awake has run.
        UseAutoTranform = true;

        // 캐릭터 영역 드래그시의 회전 이벤트
        UIEventListener.Get(goMainUnitTouchArea).onDrag = delegate (GameObject sender, Vector2 vec2)
        {
            goMainUnitParent.transform.Rotate(-(Vector3.up * vec2.x));
        };

        // 캐릭터 터치시 발동하게 될 이벤트
        UIEventListener.Get(goMainUnitTouchArea).onClick = delegate (GameObject sender)
        {
            // Plays victory, then idle. If the model has no victory clip, PlayAnimation falls back
            // to battle idle.
            PlayAnimation(eAnimName.Anim_victory, eAnimName.Anim_idle);

            // 19.12.09 외부에서 터치 영역 설정
            if (unitTouchCallback != null)
            {
                unitTouchCallback(goMainUintModel);
            }

            // 소리 테스트
            ResourceLowData.UnitInfo unitRes = Immortal<LowDataMgr>.instance.GetResourceUnitData(LoadedUnitresourceId);
            if (unitRes != null)
            {
                Immortal<SoundHelper>.instance.PlaySound(unitRes.sndClick, "ingame");
            }
        };
    }

    /// <summary>
    /// 21.05.12 보병의끝에서 부터는 UIUnitBoard 혼자 돌릴 수도 있도록 하기 위한 토글용 변수
    /// </summary>
    public bool UseAutoTranform
    {
        // When this is false, both event handlers return at once and the board changes only
        // through direct calls.
        get;
        set;
    }

    /// <summary>
    /// 19.12.09 터치시의 콜백 메소드
    /// </summary>
    public System.Action<GameObject> unitTouchCallback;

    void OnEnable()
    {
        // Lighting and listener registration are paired with OnDisable, so a hidden board neither
        // changes scene lighting nor reacts to events.
        UIHelper.setLighting(true);

        Singleton<EventListner>.instance.RegisterListner("setMainUnitChar", setMainUnitChar);
        Singleton<EventListner>.instance.RegisterListner("WeaponeEffectChange", WeaponeEffectChange);
    }

    void OnDisable()
    {
        UIHelper.setLighting(false);

        Singleton<EventListner>.instance.RemoveEvent("setMainUnitChar", setMainUnitChar);
        Singleton<EventListner>.instance.RemoveEvent("WeaponeEffectChange", WeaponeEffectChange);
    }

    void setMainUnitChar(object obj)
    {
        if (!UseAutoTranform)
            return;

        uint resId = 0;
        if (obj != null)
        {
            // Unboxing needs a boxed uint; any other boxed type throws InvalidCastException. A
            // null value becomes 0, which getResourceId resolves to the leader's own look.
            resId = (uint)obj;
        }

        // Passes the stored weapon id and enchant so the rebuilt model keeps its weapon effect.
        CreateUnitModel(resId, nWeapone_Id, nWeapone_Enchant);
    }

    void WeaponeEffectChange(object weaponeId, object enchantCnt)
    {
        if (!UseAutoTranform)
            return;

        // Both arguments must be boxed uints, or the unboxing throws.
        nWeapone_Id = (uint)weaponeId;
        nWeapone_Enchant = (uint)enchantCnt;

        // Without a model, the values are only stored; CreateUnitModel applies them when it is
        // called with them, as setMainUnitChar does.
        if (goMainUintModel != null)
        {
            UIHelper.SetWeaponEffect(goMainUintModel, nWeapone_Id, nWeapone_Enchant);
        }
    }


    /// <summary>
    /// 입력받은 리소스 ID를 기반으로 모델 리소스를 검색한다
    /// </summary>
    /// <param name="nInputResourceId"></param>
    /// <returns></returns>
    uint getResourceId(uint nInputResourceId = 0)
    {
        // Without a leader, the input is returned unchanged, even 0. Otherwise the order of choice
        // is: an explicit id, the equipped costume, the transform data for buff 120010 if it is
        // active, and then the resource of the main unit's character id.
        if (Immortal<CharacterMgr>.instance.Leader == null)
            return nInputResourceId;

        BuffController _buffControll = Immortal<CharacterMgr>.instance.Leader._BuffController;
        uint resourceId = 0;
        if (nInputResourceId != 0)
        {
            resourceId = nInputResourceId;
        }
        else if (Immortal<CharacterMgr>.instance.Leader.MainUnitData.nEquipCostume != 0)
        {
            // The costume id is looked up as resource unit data, and that entry's resourceId is
            // returned.
            resourceId = Immortal<LowDataMgr>.instance.GetResourceUnitData(Immortal<CharacterMgr>.instance.Leader.MainUnitData.nEquipCostume).resourceId;
        }
        else if (_buffControll.GetBuffActive(120010))
        {
            resourceId = Immortal<LowDataMgr>.instance.GetTransformInfo(_buffControll.GetBuffData(120010).BuffSudIndex).resourceId;
        }
        else
        {
            resourceId = Immortal<LowDataMgr>.instance.GetUnitData((ulong)Immortal<NetData>.instance.MainUnit.nCid).resourceId;
        }

        return resourceId;
    }

    #region Model
    /// <summary>
    /// 모델 제거
    /// </summary>
    public void RemoveUnitModel()
    {
        LoadedUnitresourceId = 0;
        goMainUintModel = null;

        // Destroy is deferred to the end of the frame, so childCount does not change while the
        // loop indexes through the children.
        for (int i = 0; i < goMainUnitParent.transform.childCount; i++)
        {
            Destroy(goMainUnitParent.transform.GetChild(i).gameObject);
        }

        if (PlaneFireEffect != null)
        {
            Destroy(PlaneFireEffect);
            PlaneFireEffect = null;
        }
    }

    /// <summary>
    /// 유닛 모델 생성
    /// </summary>
    public void CreateUnitModel(uint nInputResourceId = 0,
        uint nWeaponeId = 0,
        uint nWeaponeEnchant = 0,
        bool fireEffect = false,
        System.Action<GameObject> _ModelCreatedCallback = null,
        float fSize = 200,
        bool useUIName = false)
    {
        // This overwrites the stored weapon state, so a direct call with default arguments also
        // clears the weapon effect for later event-driven rebuilds.
        nWeapone_Id = nWeaponeId;
        nWeapone_Enchant = nWeaponeEnchant;

        // Removal happens before the id is resolved, so if no unit data is found the board is left
        // empty.
        RemoveUnitModel();
        // Every rebuild resets the lobby background to its first plane.
        ChangeLobbyBG(0);

        uint nResourceId = 0;
        nResourceId = getResourceId(nInputResourceId);
        ResourceLowData.UnitInfo unitLowData = Immortal<LowDataMgr>.instance.GetResourceUnitData(nResourceId);

        if (unitLowData != null)
        {
            RemoveUnitModel();

            goMainUnitParent.transform.localRotation = Quaternion.Euler(Vector3.zero);
            UIHelper.LoadResourceUnit(nResourceId, goMainUnitParent.transform, new Vector3(0, -180, 0), delegate (GameObject obj)
            {
                Shader shder = Shader.Find("Standard (Specular setup)");//Unlit/Transparent Colored
                // The model and id are recorded only when loading completes. The loaded model must
                // carry a BoxCollider, which is switched off here, or the access throws.
                goMainUintModel = obj;
                LoadedUnitresourceId = nResourceId;

                // 캐릭터 선택창에서 잘못 클릭할 일이 없도록 정리, 필요하다면 다른쪽에서 처리
                obj.GetComponent<BoxCollider>().enabled = false;

                SkinnedMeshRenderer[] renderList = obj.GetComponentsInChildren<SkinnedMeshRenderer>();

                // 빛나는 묘한 효과 제거
                for (int j = 0; j < renderList.Length; ++j)
                {
                    for (int i = 0; i < renderList[j].materials.Length; ++i)
                    {
                        // 보드 UI에 적용된 라이팅에 따른 색과 그림자 조절
                        renderList[j].materials[i].shader = shder;
                        // Opaque blending, slightly dimmed base colour (242/255), weak specular
                        // (17/255) and glossiness 0.779, applied to per-renderer material
                        // instances.
                        UIHelper.ChangeShaderRenderType(renderList[j].materials[i], UIHelper.BlendMode.Opaque);
                        renderList[j].materials[i].SetColor("_Color", new Color(242 / 255.0f, 242 / 255.0f, 242 / 255.0f, 255 / 255.0f));
                        renderList[j].materials[i].SetColor("_SpecColor", new Color(17 / 255.0f, 17 / 255.0f, 17 / 255.0f, 255 / 255.0f));
                        renderList[j].materials[i].SetFloat("_Glossiness", 0.779f);
                    }
                }

                if (goMainUintModel != null)
                {
                    _Anim = goMainUintModel.GetComponent<Animation>();
                    if (_Anim != null)
                    {
                        // Goes through PlayAnimation so a missing idle clip falls back to battle
                        // idle.
                        PlayAnimation(eAnimName.Anim_idle);
                    }

                    if (fireEffect)
                    {
                        if (PlaneFireEffect == null)
                        {
                            Immortal<UIMgr>.instance.GetEffect("fx_lobby_bg_fire", goBG_Plate.transform, delegate (GameObject effect)
                            {
                                PlaneFireEffect = effect;
                            });
                        }
                    }

                    // The weapon effect is applied only for a nonzero weapon id.
                    if (nWeapone_Id > 0)
                    {
                        UIHelper.SetWeaponEffect(goMainUintModel, nWeapone_Id, nWeapone_Enchant);
                    }

                    // The callback receives the model after its materials, animation and effects
                    // are set up.
                    if (_ModelCreatedCallback != null)
                    {
                        _ModelCreatedCallback(goMainUintModel);
                    }
                }
            }, fSize, "idle_01", useUIName);
        }
    }
    #endregion

    /// <summary>
    /// 19.12.09 만들어서 넣어둔 로비 전체 배경 설정 코드, 중간에 00_Touch_Blocker가 있어서 제작 설명만 늘어놓고 수정보류 시킴
    /// 현재진행상황(19.12.23) : LobbyBg_Plane 에 지정된 오브젝트는 Inspecter 창이 아닌 BakeResult 에서 배경 Plane을 수정해야 수정이 된다.
    /// 지금 변경을 원하는 오브젝트는
    /// Assets/01.LPWToSVN/002.Sprite_Data/UI/BakeResult/UI_Main_11_01/_Enmey_effect_UI
    /// /Assets/01.LPWToSVN/002.Sprite_Data/UI/BakeResult/UI_Main_11_01/_Enmey_effect_UI/Bg_under_unit
    /// </summary>
    public void ChangeLobbyBG(int idx)
    {
        // Only the plane at idx stays active; an out-of-range idx such as -1 hides all of them.
        for (int i = 0; i < LobbyBg_Plane.Length; ++i)
        {
            LobbyBg_Plane[i].SetActive(idx == i);
        }
    }

    #region Play Animation
    /// <summary>
    /// 에니메이션 실행 - 이넘을 통해 실행
    /// </summary>
    /// <param name="aniName">eAnimName</param>
    public void PlayAnimation(eAnimName aniName, eAnimName nextAniName = eAnimName.Anim_none)
    {
        if (_Anim == null && goMainUintModel != null)
        {
            _Anim = goMainUintModel.GetComponent<Animation>();
        }

        // The clip name dictionary is built on first use.
        if (UnitAnimator.DefaultAniNameDic == null)
        {
            UnitAnimator.InitDefaultAniNameDic();
        }

        if (_Anim != null)
        {
            if (UnitAnimator.DefaultAniNameDic.ContainsKey(aniName))
            {
                // If the model has no clip for the requested value, battle idle plays instead;
                // this needs battle idle to have a dictionary entry.
                bool isHave = checkHaveAni(_Anim, aniName);
                if (!isHave)
                {
                    aniName = eAnimName.Anim_battleidle;
                }

                _Anim.Play(UnitAnimator.DefaultAniNameDic[aniName]);
            }
            else
            {
                // Unknown values become Anim_none so that no chain starts from them.
                aniName = eAnimName.Anim_none;
            }

            if (UnitAnimator.DefaultAniNameDic.ContainsKey(nextAniName))
            {
                bool isHaveNext = checkHaveAni(_Anim, nextAniName);
                if(!isHaveNext)
                {
                    nextAniName = eAnimName.Anim_battleidle;
                }
            }
            else
            {
                nextAniName = eAnimName.Anim_none;
            }
        }

        // The chain starts only when both names have dictionary entries. Without an Animation
        // component, the names are never checked against the model's clips.
        if (nextAniName != eAnimName.Anim_none)
        {
            if (UnitAnimator.DefaultAniNameDic.ContainsKey(aniName) && UnitAnimator.DefaultAniNameDic.ContainsKey(nextAniName))
            {
                StartCoroutine(_ChangeAnimation(UnitAnimator.DefaultAniNameDic[aniName], UnitAnimator.DefaultAniNameDic[nextAniName]));
            }
        }
    }

    /// <summary>
    /// Waits until 0.5 seconds before the first clip ends and then queues a 0.5 second crossfade,
    /// so a 2.0 second clip waits 1.5 seconds. _Anim is checked again after each wait because the
    /// model can be destroyed in the meantime, and a destroyed component compares equal to null.
    /// </summary>
    IEnumerator _ChangeAnimation(string aniName, string nextAniName)
    {
        if (_Anim == null)
        {
            yield break;
        }

        if (_Anim.IsPlaying(aniName))
        {
            yield return new WaitForSeconds(_Anim[aniName].length - 0.5f);
        }
        else
        {
            while (_Anim != null && _Anim.IsPlaying(aniName))
            {
                yield return null;
            }
        }

        if (_Anim != null)
        {
            _Anim.CrossFadeQueued(nextAniName, 0.5f);
        }
    }

    /// <summary>
    /// Returns true when any AnimationState on the component has a clip whose name matches the
    /// dictionary entry for the value. Callers check the key first because the dictionary indexer
    /// throws for a missing key.
    /// </summary>
    bool checkHaveAni(Animation _aniMation, eAnimName _eAniname)
    {
        bool result = false;

        if (_aniMation == null)
        {
            return result;
        }

        if (UnitAnimator.DefaultAniNameDic == null)
        {
            UnitAnimator.InitDefaultAniNameDic();
        }

        foreach (AnimationState state in _aniMation)
        {
            if (state.clip.name.CompareTo(UnitAnimator.DefaultAniNameDic[_eAniname]) == 0)
            {
                result = true;
                break;
            }
        }

        return result;
    }
    #endregion

    /// <summary>
    /// 연결된 모델의 자리 정렬
    /// </summary>
    /// <param name="left">true : left</param>
    public void setCharAlign(eBoardAlign eAlign, bool isInven = false)
    {
        // In board mode the cube is scaled to 1300 by 1300, against 643.5 in SetPopupMode.
        goCube.transform.localScale = new Vector3(1300.0f, 1300.0f, 1.0f);
        m_isInven = isInven;

        // 정렬 위치 저장
        m_eAlign = eAlign;

        // Inventory mode shows the simple tile background instead of the plate.
        goBG_Plate.SetActive(!m_isInven);
        goTileBGSimple.SetActive(m_isInven);


        Vector3 pos = goMainUnitTouchArea.transform.localPosition;
        // The offset is added to the touch area's current x, not to a fixed origin, so Center adds
        // 350 and Right adds 700 to wherever the area already is.
        goMainUnitTouchArea.transform.localPosition = new Vector3((int)(eAlign) * fUIMoveRange + pos.x, pos.y, pos.z);

        setCamPosition();
    }

    /// <summary>
    /// Resets the camera to the origin for the current mode and then shifts x by the alignment
    /// times -200. In normal mode, Right gives x = -57 + 2 * -200 = -457 with an orthographic size
    /// of 1.19; inventory mode uses 1.5 instead.
    /// </summary>
    void setCamPosition()
    {
        Camera cam = goMainUnitCam.GetComponent<Camera>();

        if (m_isInven)
        {
            cam.orthographicSize = 1.5f;
            goMainUnitCam.transform.localPosition = vInvenCamOriginPos;
        }
        else
        {
            cam.orthographicSize = 1.19f;
            goMainUnitCam.transform.localPosition = vNormalCamOriginPos;
        }


        Vector3 pos = goMainUnitCam.transform.localPosition;
        goMainUnitCam.transform.localPosition = new Vector3((int)m_eAlign * fObjectMoveRange + pos.x, pos.y, pos.z);
    }

    /// <summary>
    /// 모델 팝업의 대표이미지로 사용되는 경우를 위한 카메라 및 보드 초기 설정
    /// </summary>
    public void SetPopupMode()
    {
        // Popup framing uses a fixed camera position and an orthographic size of 0.75, and ignores
        // the stored alignment and inventory flag.
        goBG_Plate.SetActive(false);
        goTileBGSimple.SetActive(true);
        goCube.transform.localScale = new Vector3(643.5f, 643.5f, 1f);

        Camera cam = goMainUnitCam.GetComponent<Camera>();
        cam.orthographicSize = 0.75f;
        Vector3 tempPos = new Vector3(-207f, -67f, 0f);
        goMainUnitCam.transform.localPosition = tempPos;


        Vector3 vTochAreaPos = goMainUnitTouchArea.transform.localPosition;
        // Shifts the touch area one Center step (350) from its current x.
        goMainUnitTouchArea.transform.localPosition = new Vector3(1f * fUIMoveRange + vTochAreaPos.x, vTochAreaPos.y, vTochAreaPos.z);
    }
}
