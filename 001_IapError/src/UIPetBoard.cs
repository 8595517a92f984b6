/*
 * Shows one unit model in a UI preview. A camera looks at a parent transform that the model is
 * loaded under, and dragging the touch area spins that parent around its vertical axis. Enabling
 * the component switches to the UI character lighting and turns off the lights tagged
 * MainDirLight; disabling it reverses both. CreateUnitModel loads the model, gives every skinned
 * material an opaque Standard specular look and starts the idle clip, while RemoveUnitModel tears
 * down the model and the optional fire effect. setCharAlign or SetPopupMode then place the camera,
 * backgrounds and touch area, and the PlayAnimation overloads can chain a second clip through a
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class UIPetBoard : MonoBehaviour
{
    /// <summary>
    /// 좌측,중앙,우측 정렬된 모델 위치변경용
    /// </summary>
    public enum eBoardAlign
    {
        /// <summary>
        /// Left, Center and Right evaluate to 0, 1 and 2 and are used directly as multipliers for
        /// the camera and touch-area offsets; MAX only counts the members.
        /// </summary>
        Left = 0,
        Center,
        Right,
        MAX
    }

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
    Vector3 vNormalCamOriginPos = new Vector3(-20.0f, -99.0f, 0.0f);
    /// <summary>
    /// setCamPosition restores the camera to one of these local positions before it adds the
    /// alignment offset, so the camera's placement does not build up across calls.
    /// </summary>
    Vector3 vInvenCamOriginPos = new Vector3(19.4f, -107.6f, 0.0f);

    void Awake()
    {
        // 캐릭터 영역 드래그시의 회전 이벤트
        UIEventListener.Get(goMainUnitTouchArea).onDrag = delegate (GameObject sender, Vector2 vec2)
        {
            // The drag's x delta becomes a yaw around the parent's up axis, so a drag to the right
            // (positive x) gives a negative rotation.
            goMainUnitParent.transform.Rotate(-(Vector3.up * vec2.x));
        };

        // 캐릭터 터치시 이벤트 (현재 동작 없음)
        UIEventListener.Get(goMainUnitTouchArea).onClick = delegate (GameObject sender)
        {
        };
    }

    void OnEnable()
    {
        setLighting();
    }

    void OnDisable()
    {
        setLighting(false);
    }



    /// <summary>
    /// Collect all of the main directional lights, and turn them off.
    /// </summary>
    private void setLighting(bool isEnable = true)
    {
        // When enabling, the UI character environment is applied and every active object tagged
        // MainDirLight has its light switched off. When disabling, the environment is restored and
        // those lights are switched back on.
        if (isEnable)
        {
            EnvironmentLighting.setUICharEnvironment();

        }
        else
        {
            EnvironmentLighting.restoreEnvironment();
        }

        // FindGameObjectsWithTag returns only active objects, and each one must carry a Light
        // component or the GetComponent access throws.
        GameObject[] allDirLight = GameObject.FindGameObjectsWithTag("MainDirLight");
        if (allDirLight != null)
        {
            for (int i = 0; i < allDirLight.Length; i++)
            {
                allDirLight[i].GetComponent<Light>().enabled = !isEnable;
            }
        }
    }


    #region Model
    /// <summary>
    /// 모델 제거
    /// </summary>
    public void RemoveUnitModel()
    {
        // Clearing both the id and the model reference makes the next CreateUnitModel reload the
        // model instead of taking the reuse shortcut.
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
    /// 모델 미리보기 화면에 유닛 모델 생성
    /// </summary>
    /// <param name="nInputResourceId"></param>
    /// <param name="fireEffect"></param>
    public void CreateUnitModel(uint nInputResourceId = 0, bool fireEffect = false)
    {
        // 동일한 모델일 경우, UI_MainUnitView에 있는 유닛 3D 모델을 그대로 사용해본다.
        if (goMainUintModel != null && LoadedUnitresourceId == nInputResourceId)
        {
            // With the same id and a live model, this only resets the spin left by dragging and
            // restarts the info idle clip. The model is not reloaded and its materials are not
            // restyled.
            goMainUnitParent.transform.localRotation = Quaternion.Euler(Vector3.zero);
            _Anim = goMainUintModel.GetComponent<Animation>();
            if (_Anim != null)
            {
                _Anim.Play("infoidle_01");
            }
            return;
        }

        uint nResourceId = nInputResourceId;
        // If no unit data exists for the id, nothing is loaded and the current model stays as it
        // is.
        ResourceLowData.UnitInfo unitLowData = Immortal<LowDataMgr>.instance.GetResourceUnitData(nResourceId);
        if (unitLowData != null)
        {
            // The old model and effect are removed first so the new model ends up as the parent's
            // only child.
            RemoveUnitModel();

            // Clears any rotation left over from dragging before the new model is attached.
            goMainUnitParent.transform.localRotation = Quaternion.Euler(Vector3.zero);
            UIHelper.LoadResourceUnit(nResourceId, goMainUnitParent.transform, new Vector3(0, -180, 0), delegate (GameObject obj)
            {
                Shader shder = Shader.Find("Standard (Specular setup)");//Unlit/Transparent Colored
                // The model and its id are recorded only when loading completes, so the reuse
                // shortcut above works only after this callback has run.
                goMainUintModel = obj;
                LoadedUnitresourceId = nResourceId;

                // 캐릭터 선택창에서 잘못 클릭할 일이 없도록 정리하던 시절에 있던거 그대로 냅둠
                if (obj.GetComponent<BoxCollider>() != null)
                    obj.GetComponent<BoxCollider>().enabled = false;

                // The loop reaches materials through .materials, which returns per-renderer
                // instances, so the shader and colour changes do not alter the shared material
                // assets.
                SkinnedMeshRenderer[] renderList = obj.GetComponentsInChildren<SkinnedMeshRenderer>();

                // 빛나는 묘한 효과 제거
                for (int j = 0; j < renderList.Length; ++j)
                {
                    for (int i = 0; i < renderList[j].materials.Length; ++i)
                    {
                        // 보드 UI에 적용된 라이팅에 따른 색과 그림자 조절
                        renderList[j].materials[i].shader = shder;
                        // Opaque blending is forced after the shader swap. A _Color of 242/255
                        // (about 0.95) slightly dims the base colour, and a _SpecColor of 17/255
                        // (about 0.07) with glossiness 0.779 keeps a weak specular highlight.
                        ChangeShaderRenderType(renderList[j].materials[i], BlendMode.Opaque);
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
                        _Anim.Play("infoidle_01");
                    }

                    if (fireEffect)
                    {
                        // The effect is requested only when none exists. The field is filled in
                        // GetEffect's callback, and RemoveUnitModel destroys the effect and clears
                        // the field.
                        if (PlaneFireEffect == null)
                        {
                            Immortal<UIMgr>.instance.GetEffect("fx_lobby_bg_fire", goBG_Plate.transform, delegate (GameObject effect)
                            {
                                PlaneFireEffect = effect;
                            });
                        }
                    }
                }
            }, 200, "idle_01", false);
        }
    }
    #endregion

   

    #region Play Animation
    /// <summary>
    /// 에니메이션 실행 - 이넘을 통해 실행
    /// </summary>
    /// <param name="aniName">eAnimName</param>
    public void PlayAnimation(eAnimName aniName, eAnimName nextAniName = eAnimName.Anim_none)
    {
        // Picks up the Animation component from the current model if it has not been cached yet.
        if (_Anim == null && goMainUintModel != null)
        {
            _Anim = goMainUintModel.GetComponent<Animation>();
        }

        if (_Anim != null)
        {
            // Enum values without an entry in DefaultAniNameDic play nothing.
            if (UnitAnimator.DefaultAniNameDic.ContainsKey(aniName))
            {
                _Anim.Play(UnitAnimator.DefaultAniNameDic[aniName]);
            }
        }

        if(nextAniName != eAnimName.Anim_none)
        {
            // The follow-up clip is chained only when both values have a clip name in the
            // dictionary.
            if(UnitAnimator.DefaultAniNameDic.ContainsKey(aniName) && UnitAnimator.DefaultAniNameDic.ContainsKey(nextAniName))
            {
                StartCoroutine(_ChangeAnimation(UnitAnimator.DefaultAniNameDic[aniName], UnitAnimator.DefaultAniNameDic[nextAniName]));
            }
        }
    }

    /// <summary>
    /// 에니메이션을 직접 실행
    /// </summary>
    /// <param name="aniName">파일 명</param>
    public void PlayAnimation(string aniName, string nextAniName = "")
    {
        if (_Anim == null && goMainUintModel != null)
        {
            _Anim = goMainUintModel.GetComponent<Animation>();
        }

        if (_Anim != null)
        {
            _Anim.Play(aniName);
        }

        // An empty next name means the clip plays once with no follow-up.
        if (nextAniName != string.Empty)
        {
            StartCoroutine(_ChangeAnimation(aniName, nextAniName));
        }
    }

    /// <summary>
    /// Waits until 0.5 seconds before the first clip ends and then queues a 0.5 second crossfade
    /// into the next clip, so the blend covers the tail of the first one. For example, a 2.0 second
    /// clip waits 1.5 seconds. When the first clip is not playing, the crossfade is queued without
    /// waiting.
    /// </summary>
    IEnumerator _ChangeAnimation(string aniName, string nextAniName)
    {
        if (_Anim.IsPlaying(aniName))
        {
            yield return new WaitForSeconds(_Anim[aniName].length - 0.5f);
        }
        else
        {
            while (_Anim.IsPlaying(aniName))
            {
                yield return null;
            }
        }

        _Anim.CrossFadeQueued(nextAniName, 0.5f);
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
    /// times -200. In normal mode, Right gives x = -20 + 2 * -200 = -420 with an orthographic size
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
        // Popup framing uses a fixed camera position and a smaller orthographic size of 0.75, and
        // ignores the stored alignment and inventory flag.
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

    #region material render rate conversion
    /// <summary>
    /// The values 0 to 3 are written to the material's _Mode float, so their order must match the
    /// Standard shader's Opaque, Cutout, Fade and Transparent modes.
    /// </summary>
    enum BlendMode
    {
        Opaque,
        Cutout,
        Fade,
        Transparent
    }

    /// <summary>
    /// UIHelper의 코드 복사, 제작 시에는 UIHelper에 넣는걸 권장하지만, 일단 UIPetBoard에 두고 ㅅㄱ
    /// </summary>
    /// <param name="material"></param>
    /// <param name="BlendMode"></param>
    private void ChangeShaderRenderType(Material material, BlendMode BlendMode)
    {
        // Each case sets the blend factors, depth writing, shader keywords and render queue that
        // belong to one Standard blend mode.
        material.SetFloat("_Mode", (float)BlendMode);
        switch (BlendMode)
        {
            case BlendMode.Opaque:
                material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                material.SetInt("_ZWrite", 1);
                material.DisableKeyword("_ALPHATEST_ON");
                material.DisableKeyword("_ALPHABLEND_ON");
                material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                // A value of -1 makes the material use its shader's own render queue.
                material.renderQueue = -1;
                break;

            case BlendMode.Cutout:
                material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                material.SetInt("_ZWrite", 1);
                material.EnableKeyword("_ALPHATEST_ON");
                material.DisableKeyword("_ALPHABLEND_ON");
                material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                // 2450 is the alpha-test queue, which is drawn after opaque geometry. Fade and
                // Transparent use 3000, the transparent queue, and turn depth writes off.
                material.renderQueue = 2450;
                break;

            case BlendMode.Fade:
                material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
                material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
                material.SetInt("_ZWrite", 0);
                material.DisableKeyword("_ALPHATEST_ON");
                material.EnableKeyword("_ALPHABLEND_ON");
                material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                material.renderQueue = 3000;
                break;

            case BlendMode.Transparent:
                material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
                material.SetInt("_ZWrite", 0);
                material.DisableKeyword("_ALPHATEST_ON");
                material.DisableKeyword("_ALPHABLEND_ON");
                material.EnableKeyword("_ALPHAPREMULTIPLY_ON");
                material.renderQueue = 3000;
                break;
        }
    }
    #endregion
}
