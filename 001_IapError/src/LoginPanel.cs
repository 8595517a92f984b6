/*
 * Drives the title-screen login as a state machine: ChangeState records the new state, toggles the
 * UI groups for it and starts the matching step, and several steps call ChangeState again from
 * their callbacks. The usual path runs from a tap on the background through Google login, the
 * terms panel when not yet agreed for that ID, auth, server selection and game login, then an
 * optional queue wait, and finally loads the character list and changes scene to character select.
 * Auth and game login errors show a popup and reset to NONE. While queued, the panel listens for
 * the UpdateWaitCount event and pings the client every 60 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using darkload_common_info;
using quarotor;

public class LoginPanel : UIBasePanel
{
    /// <summary>
    /// Login steps in rough order; ChangeState handles each one, and some of them move straight on
    /// to the next without user input.
    /// </summary>
    enum eLOGIN_STATE
    {
        NONE = 0,
        NEEDLOGIN,
        LOGIN_GOOGLE,
        SHOWAGREEMENT,        // 약관
        LOGIN_AUTH,
        SELECT_SERVER,
        LOGIN_GAME,
        LINEIN_WAITING,
        END_WAITNG,
        LOADCHAR,
    }

    public GameObject
        LoginBtn,
        Center,
        TouchBack,
        GoogleButton,
        ServerBtn,
        LoginBase,
        WaitingBase,
        btn_CancelWait;

    public UIInput InputId;
    public UIInput InputPw;
    public UILabel VersionLabel;
    public UILabel TouchLbl;
    public UILabel label_waitTitle;
    public UILabel label_WaitDesc;
    public UILabel label_WaitValue;
    public UILabel label_CancelWait;

    private string strLoginId;
    /// <summary>
    /// Read by onclick_TouchBack to pick the next step and by WaitingTimer to decide whether to
    /// keep pinging.
    /// </summary>
    private eLOGIN_STATE _currentState = eLOGIN_STATE.NONE;

    /// <summary>
    /// Handle of the ping loop, kept so a new wait or the end of waiting can stop it.
    /// </summary>
    Coroutine Cor_Waiting = null;

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(TouchBack).onClick = onclick_TouchBack;
        UIEventListener.Get(GoogleButton).onClick = onclick_GoogleLogin;
        UIEventListener.Get(LoginBtn).onClick = onclick_Login;
        UIEventListener.Get(ServerBtn).onClick = onclick_ServerChange;
        UIEventListener.Get(btn_CancelWait).onClick = onclick_CancelWait;

        // The waiting texts come from locale data and are set once, since Init runs before any
        // state change.
        label_waitTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70044).title;
        label_WaitDesc.text = Immortal<LowDataMgr>.instance.GetLocale(70410).title;
        label_CancelWait.text = Immortal<LowDataMgr>.instance.GetLocale(70411).title;
    }

    /// <summary>
    /// The state is stored before its case runs, so nested calls (NEEDLOGIN into LOGIN_GOOGLE,
    /// END_WAITNG into NONE or LOADCHAR) leave the innermost state as current.
    /// </summary>
    void ChangeState(eLOGIN_STATE _state)
    {
        _currentState = _state;
        switch (_state)
        {
            case eLOGIN_STATE.NONE:
                {
                    ServerBtn.SetActive(false);
                    GoogleButton.SetActive(false);
                    Center.SetActive(false);
                    WaitingBase.SetActive(false);
                    TouchLbl.gameObject.SetActive(true);
                    // Every return to NONE, from LateInit or from an auth or game login error,
                    // calls ClearClient on MClient before the next attempt.
                    Immortal<MClient>.instance.ClearClient();
                }
                break;
            case eLOGIN_STATE.NEEDLOGIN:
                {
                    TouchLbl.gameObject.SetActive(false);
                    ServerBtn.SetActive(false);
                    WaitingBase.SetActive(false);
                    Center.SetActive(true);
                    LoginBase.SetActive(false);
                    GoogleButton.SetActive(true);
                    // NEEDLOGIN does not wait for a button press: it moves straight into Google
                    // login, which hides the button just shown until that login fails.
                    ChangeState(eLOGIN_STATE.LOGIN_GOOGLE);
                }
                break;
            case eLOGIN_STATE.LOGIN_GOOGLE:
                {
                    GoogleButton.SetActive(false);
                    GoogleLogin();
                }
                break;
            case eLOGIN_STATE.SHOWAGREEMENT:
                {
                    // The terms step either opens TermsPanel with this callback or runs the
                    // callback at once; in both cases auth starts from inside it.
                    OnTermsPanel(() =>
                    {
                        ChangeState(eLOGIN_STATE.LOGIN_AUTH);
                    });
                }
                break;
            case eLOGIN_STATE.LOGIN_AUTH:
                {
                    // Auth uses strLoginId, set either by a successful Google login or by the
                    // manual login button.
                    ServerBtn.SetActive(true);
                    LoginBase.SetActive(false);
                    StartAuth(strLoginId);
                }
                break;
            case eLOGIN_STATE.SELECT_SERVER:
                {
                    TouchLbl.gameObject.SetActive(true);
                }
                break;
            case eLOGIN_STATE.LOGIN_GAME:
                {
                    // With no server chosen this state does nothing; with a server flagged
                    // isCheck, a popup shows its check message and the state stays LOGIN_GAME, so
                    // another tap retries.
                    if (Immortal<NetData>.instance.SelectServerInfo != null)
                    {
                        if (Immortal<NetData>.instance.SelectServerInfo.isCheck)
                        {
                            UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70483).title,
                                            Immortal<NetData>.instance.SelectServerInfo.strCheckMessage,
                                            () =>
                                            {
                                                return;
                                            });
                        }
                        else
                        {
                            StartGame();
                        }
                    }
                }
                break;
            case eLOGIN_STATE.LINEIN_WAITING:
                {
                    TouchLbl.gameObject.SetActive(false);

                    // The listener added here is removed again in END_WAITNG.
                    Singleton<EventListner>.instance.RegisterListner("UpdateWaitCount", UpdateWaitCount);
                    StartWaiting();
                }
                break;
            case eLOGIN_STATE.END_WAITNG:
                {
                    Singleton<EventListner>.instance.RemoveEvent("UpdateWaitCount", UpdateWaitCount);

                    if (Cor_Waiting != null)
                        StopCoroutine(Cor_Waiting);

                    WaitingBase.SetActive(false);
                    // The ConnectWaitCount stored in NetData decides the outcome: non-zero goes
                    // back to NONE, zero goes on to load characters.
                    if (Immortal<NetData>.instance.ConnectWaitCount != 0)
                        ChangeState(eLOGIN_STATE.NONE);
                    else
                        ChangeState(eLOGIN_STATE.LOADCHAR);
                }
                break;
            case eLOGIN_STATE.LOADCHAR:
                LoginComplete();
                break;
            default:
                break;
        }
    }

    public override void LateInit()
    {
        base.LateInit();

        Immortal<SoundHelper>.instance.PlaySound("logo_action");

        // The background panel is shown again when it is already open and opened by name
        // otherwise.
        UnityEngine.GameObject spine = UIMgr.GetUI("SpineBackPanel");
        if (spine != null)
        {
            spine.GetComponent<SpineBackPanel>().Show();
        }
        else
        {
            UIMgr.Open("SpineBackPanel");
        }

        VersionLabel.text = string.Format("GameVersion : {0}\nBuildVersion : {1}", GameDefine.GameVersion, GameDefine.BuildVersion);              // 게임버전표시 추가
        // A tutorial panel left over from earlier play is destroyed before login starts.
        if (Immortal<TutorialMgr>.instance._TutorialPanel != null)
            Destroy(Immortal<TutorialMgr>.instance._TutorialPanel.gameObject);

        // The ID field is filled with the last saved login ID, while the password field is always
        // cleared.
        InputId.value = PlayerPrefs.GetString("LoginID");
        InputPw.value = string.Empty;

        // Each showing starts in NONE and waits for a tap on the background.
        ChangeState(eLOGIN_STATE.NONE);
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {

    }

    /// <summary>
    /// Prev reports PrevReturnType.Not for this panel in every state.
    /// </summary>
    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    void GoogleLogin()
    {
        TouchLbl.gameObject.SetActive(false);

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MinNativeMgr>.instance.GoogleLogin((NativeData message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            // Success needs a non-empty ID string; it is saved as the login ID, which also keys
            // the terms flag, before moving to the terms step. On failure the Google button
            // reappears for a retry.
            if (message.Success && message.InfoStr != string.Empty)
            {
                PlayerPrefs.SetString("LoginID", message.InfoStr);
                PlayerPrefs.Save();

                // 로그인ID케이스
                strLoginId = message.InfoStr;
                if (GameDefine.TestMode) Debug.Log("Login ID : " + message.InfoStr);

                ChangeState(eLOGIN_STATE.SHOWAGREEMENT);  // 약관

                Immortal<MinNativeMgr>.instance.firstTimeExperience("GoogleLogin");
                Immortal<MinNativeMgr>.instance.retention("GoogleLogin_Retention");
            }
            else
            {
                GoogleButton.SetActive(true);
            }
        });
    }

    /// <summary>
    /// A single background tap does double duty: from NONE it starts login, and from any other
    /// state it tries to enter the selected server.
    /// </summary>
    void onclick_TouchBack(UnityEngine.GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        if (_currentState == eLOGIN_STATE.NONE)
            ChangeState(eLOGIN_STATE.NEEDLOGIN);
        else
            ChangeState(eLOGIN_STATE.LOGIN_GAME);
    }

    void onclick_Login(UnityEngine.GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        // Manual login skips Google login and the terms step and goes straight to auth with the
        // typed ID.
        if (InputId.value == string.Empty)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel("아이디를 입력하세요");
            return;
        }

        strLoginId = InputId.value;
        ChangeState(eLOGIN_STATE.LOGIN_AUTH);
    }

    void onclick_GoogleLogin(UnityEngine.GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        ChangeState(eLOGIN_STATE.LOGIN_GOOGLE);
    }

    void onclick_ServerChange(UnityEngine.GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        OpenServerPanel();
    }

    void onclick_CancelWait(UnityEngine.GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel");
        ChangeState(eLOGIN_STATE.END_WAITNG);
    }

    void StartAuth(string id)
    {
        // Saving the ID here keeps the terms key lookup and the next prefill in step with the ID
        // actually used for auth.
        PlayerPrefs.SetString("LoginID", id);
        PlayerPrefs.Save();

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // The first argument is the main asset URL with every slash removed, e.g. a value of
        // "a/b/" becomes "ab".
        Immortal<MClient>.instance.StartAuth(Singleton<Auth>.instance.GetAssetUrl(ASSETS.main).Replace("/", string.Empty), 
                                                id, 
                                                PlayerPrefs.GetString("GCM_REGID"), 
                                                true, 
                                                darkload_auth_info.ClientType.Google, 
                                                string.Empty, 
                                                PlayerPrefs.GetString("PhoneNumber"),
                                                (object auth) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (auth is ResError)
            {
                UIMgr.OpenPopup("ERROR", "로그인에 실패하였습니다 : " + (auth as ResError).eError, () =>
                {
                    return;
                });
                ChangeState(eLOGIN_STATE.NONE);
            }
            else
            {
                // On success the server button label is refreshed; without a chosen server the
                // server panel opens and its callback moves to LOGIN_GAME, otherwise the state
                // waits for a tap.
                SetServerName();
                if (Immortal<NetData>.instance.SelectServerInfo == null)
                    OpenServerPanel();
                else
                    ChangeState(eLOGIN_STATE.SELECT_SERVER);
            }
        });
    }

    void StartGame()
    {
        // Reads SelectServerInfo without a null check; LOGIN_GAME only calls this after checking
        // it is set.
        string ip = Immortal<NetData>.instance.SelectServerInfo.strIp;
        // The port is narrowed to ushort, so only values from 0 to 65535 pass through unchanged.
        ushort port = (ushort)Immortal<NetData>.instance.SelectServerInfo.nPort;
        string serverName = Immortal<NetData>.instance.SelectServerInfo.strName;

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        Immortal<MClient>.instance.StartGame(ip, port, Immortal<NetData>.instance.nAuid, Immortal<NetData>.instance.strAuthKey, false, (object login) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            if (login is ResError)
            {
                UIMgr.OpenPopup("ERROR", "로그인에 실패하였습니다 : " + (login as ResError).eError, () =>
                {
                    return;
                });
                ChangeState(eLOGIN_STATE.NONE);
                return;
            }

            ResLogin resData = login as ResLogin;

            // The queue length from the login reply is stored in NetData, where END_WAITNG reads
            // it again later.
            Immortal<NetData>.instance.ConnectWaitCount = resData.nWaitingCount;

            if (resData.nWaitingCount != 0)
                ChangeState(eLOGIN_STATE.LINEIN_WAITING);
            else
                ChangeState(eLOGIN_STATE.LOADCHAR);
        });
    }

    void SetServerName()
    {
        // The label falls back to a fixed server-select text when no server is chosen yet.
        if (Immortal<NetData>.instance.SelectServerInfo != null)
            ServerBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<NetData>.instance.SelectServerInfo.strName;
        else
            ServerBtn.transform.FindChild("name").GetComponent<UILabel>().text = "서버 선택";
    }

    void OpenServerPanel()
    {
        // The server panel receives this callback and starts game login once a server is picked.
        System.Action _changeCallBack = () =>
        {
            ChangeState(eLOGIN_STATE.LOGIN_GAME);
            return;
        };

        UIMgr.Open("ChannelChange/ServerChangePanel", _changeCallBack);
    }

    void OnTermsPanel(System.Action _agreementCallBack)
    {
        // The agreement flag is stored per login ID under "<id>_OnTermsKey"; 0 or a missing key
        // opens TermsPanel, any other value runs the callback directly.
        if (PlayerPrefs.GetInt(string.Format("{0}_OnTermsKey", PlayerPrefs.GetString("LoginID")), 0) == 0)
        {
            UIMgr.Open("TermsPanel", _agreementCallBack);
        }
        else _agreementCallBack?.Invoke();
    }

    void LoginComplete()
    {
        // 서버정보 없으면 끝낸다
        if (Immortal<NetData>.instance.SelectServerInfo == null)
            return;

        // On success the scene change to character select closes this panel and then the
        // background panel if one is open.
        Immortal<MClient>.instance.GetCharList((object message) =>
         {
             Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

             // On error only a popup appears, and the state stays LOADCHAR with no automatic
             // retry.
             if (message is ResError)
             {
                 UIMgr.OpenPopup(string.Empty, "캐릭터 정보 호출에 실패하였습니다 : " + (message as ResError).eError, () => { return; });
             }
             else
             {
                 Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_SELECTCHAR, () =>
                 {
                     Close();

                     UnityEngine.GameObject spine = UIMgr.GetUI("SpineBackPanel");
                     if (spine != null)
                     {
                         spine.GetComponent<SpineBackPanel>().Close();
                     }
                 });
             }
         });
    }

    void StartWaiting()
    {
        // Shows the queue group, restarts the ping loop and prints the starting count held in
        // NetData.
        WaitingBase.SetActive(true);
        if (Cor_Waiting != null)
            StopCoroutine(Cor_Waiting);

        Cor_Waiting = StartCoroutine(WaitingTimer());
        updateWaitCount(Immortal<NetData>.instance.ConnectWaitCount);
    }

    void UpdateWaitCount(object obCnt)
    {
        // The event payload must be a boxed uint. Because nCnt is unsigned, the check below passes
        // only at exactly 0, which ends the wait.
        uint nCnt = (uint)obCnt;
        updateWaitCount(nCnt);

        if (nCnt <= 0)
            ChangeState(eLOGIN_STATE.END_WAITNG);
    }

    void updateWaitCount(uint nCount)
    {
        // The count is formatted with group separators, e.g. 12345 becomes 12,345 under an en-US
        // culture, then inserted into the locale template.
        label_WaitValue.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70409).title, nCount.ToString("N0"));
    }

    IEnumerator WaitingTimer()
    {
        // The loop checks the state before each ping, so it ends within 60 seconds of leaving
        // LINEIN_WAITING, or sooner if END_WAITNG stops it.
        while (_currentState == eLOGIN_STATE.LINEIN_WAITING)
        {
            Debug.Log("=== Ping! ===");

            Immortal<MClient>.instance.Ping();
            yield return new WaitForSeconds(60);
        }
    }
}
