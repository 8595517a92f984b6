/*
 * Loads six story tables into public collections: chapters, steps, NPC dialog lines, story NPCs,
 * chapter locale text and rewards. When GameDefine.LowDataBinaryLoad is off, each table is parsed
 * from JSON row by row and field by field; when it is on, each table is loaded whole from a binary
 * file. LowDataConverter writes the in-memory collections back out under the same binary file
 * names that LoadLowData reads, so a JSON load followed by a conversion produces the input for
 * later binary loads. Three tables are dictionaries keyed by a plain public id field, and three
 * are lists kept in file order. Most numeric row fields sit behind properties that pass every set
 * and get through EncryptHelper.
 */
using System.Collections.Generic;

/// <summary>
/// 스토리 저가시 데이터
/// </summary>
public class StoryLowData
{

  /// <summary>
  /// 같은 챕터 그룹
  /// </summary>
  public Dictionary<uint, StoryInfoInfo> StoryInfoInfoDic = new Dictionary<uint, StoryInfoInfo>();

  ///<summary>
  ///스토리 세부 정보
  ///</summary>
  public List<StoryStepInfo> StoryStepInfoList = new List<StoryStepInfo>();

  ///<summary>
  ///스토리 대사
  ///</summary>
  public List<NpcDialogInfo> NpcDialogInfoList = new List<NpcDialogInfo>();

  /// <summary>
  /// 스토리 npc 설정
  /// </summary>
  public Dictionary<uint, StroyNPCInfo> StroyNPCInfoDic = new Dictionary<uint, StroyNPCInfo>();

  /// <summary>
  /// 챕터 제목, 설명
  /// </summary>
  public Dictionary<uint, StoryLocaleInfo> StoryLocaleInfoDic = new Dictionary<uint, StoryLocaleInfo>();

  /// <summary>
  /// Reward rows in file order, with no key; nothing here stops several rows from sharing one
  /// rewardIndex.
  /// </summary>
  public List<StoryRewardInfo> StoryRewardInfoList = new List<StoryRewardInfo>();

  /// <summary>
  /// Stays empty because the field initializers already create every collection, so an unloaded
  /// instance holds empty tables rather than nulls.
  /// </summary>
  public StoryLowData()
  {

  }

  /// <summary>
  /// Fills the six tables in order, checking the binary flag separately for each one. The JSON
  /// branch appends to the collections created at construction, so it expects them to be empty; a
  /// second call on the same instance throws at the first repeated dictionary key. A malformed or
  /// out-of-range number makes its Parse call throw and ends the method, which leaves every later
  /// table unloaded.
  /// </summary>
  public void LoadLowData()
  {

    // Each table checks the flag again and pairs one JSON file with one binary file of the same
    // base name.
    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      // LoadJsonFile gives a JSONObject whose list has one entry per row; JData[i] picks the row
      // and ["key"] picks the column. Each key's suffix matches the parse used on it: _ui is uint,
      // _us is ushort, _b is byte, _f is float, _c is a string read through .str, and _j is
      // JsonCustomData.
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("Story_StoryInfo.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new StoryInfoInfo();
        // Key: 챕터
        tempData.chapter = uint.Parse(JData[i]["chapter_ui"].ToString());
        // Numbers are turned into text with ToString and then parsed. For example, 12 becomes "12"
        // and then 12u, while a negative or non-numeric value throws in uint.Parse.
        tempData.StageName = uint.Parse(JData[i]["StageName_ui"].ToString());
        // 챕터
        tempData.chapterNum = uint.Parse(JData[i]["chapterNum_ui"].ToString());
        // 챕터 제목
        tempData.chapterName = uint.Parse(JData[i]["chapterName_ui"].ToString());
        // 대그룹 
        tempData.Group = ushort.Parse(JData[i]["Group_us"].ToString());
        // 세부 대그룹
        tempData.Array = ushort.Parse(JData[i]["Array_us"].ToString());
        // 이동거리 단위 (0 - 알아서 맞춰서 이동 / 1 - 30미터 단위로 이동 / 2 - 이동 없음)
        tempData.openvalue = uint.Parse(JData[i]["openvalue_ui"].ToString());
        // 스테이지 정보
        tempData.stageResource = JData[i]["stageResource_c"].str;
        //스테이지 미니맵 이미지(자동생성)
        tempData.miniMap = JData[i]["miniMap_c"].str;
        //스테이지 스왑 스트링
        tempData.sweepString = uint.Parse(JData[i]["sweepString_ui"].ToString());
        // 처음 스테이지 클리어시 받는 경험치
        tempData.firstRewardExp = uint.Parse(JData[i]["firstRewardExp_ui"].ToString());
        // 반복해서 클리어할 때 받는 경험치
        tempData.loopRewardExp = uint.Parse(JData[i]["loopRewardExp_ui"].ToString());
        // 배경음악
        tempData.bgm = JData[i]["bgm_c"].str;
        //입장 레벨
        tempData.enterLevel = uint.Parse(JData[i]["enterLevel_ui"].ToString());
        //최초 도달 보상
        tempData.firstRewardIndex = uint.Parse(JData[i]["firstRewardIndex_ui"].ToString());

        // Dictionary.Add throws ArgumentException if two rows share a chapter value, so chapter
        // must be unique in the file.
        StoryInfoInfoDic.Add(tempData.chapter, tempData);
      }
    }
    else
    {
      // Replaces the dictionary built at construction with the loaded one instead of filling it,
      // so entries added earlier are dropped.
      StoryInfoInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, StoryInfoInfo>>("Story_StoryInfo_Binary.json");
    }

    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("Story_StoryStep.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new StoryStepInfo();
        // 챕터
        tempData.chapter = uint.Parse(JData[i]["chapter_ui"].ToString());
        // 스텝
        tempData.step = ushort.Parse(JData[i]["step_us"].ToString());
        // 검증 타입					
        tempData.complateType = byte.Parse(JData[i]["complateType_b"].ToString());
        // 검증 타입 값1
        tempData.complateTypeValue1 = new JsonCustomData(JData[i]["complateTypeValue1_j"].ToString());
        // 검증 타입 값2
        tempData.complateTypeValue2 = ushort.Parse(JData[i]["complateTypeValue2_us"].ToString());
        // 스텝 설명
        tempData.stepLocale = uint.Parse(JData[i]["stepLocale_ui"].ToString());
        // story npc 스폰 정보
        tempData.storyNpcId = new JsonCustomData(JData[i]["storyNpcId_j"].ToString());
        // 대사 번호
        tempData.npcDialog = uint.Parse(JData[i]["npcDialog_ui"].ToString());
        // 퀵 모드(0 - 불가 1-자동 수행 2 - 1회 실행)
        tempData.quickType = byte.Parse(JData[i]["quickType_b"].ToString());
        // 자동 수행 값
        tempData.quickValue = new JsonCustomData(JData[i]["quickValue_j"].ToString());
        // 배경음 유지 (0-유지 1- 종료)
        tempData.bgm = JData[i]["bgm_c"].str;
        // 컷신 출력
        tempData.cutScene = JData[i]["cutScene_c"].str;
        // 시작 페이드 효과
        tempData.fadeEffect = byte.Parse(JData[i]["fadeEffect_b"].ToString());
        // 다음 단계 딜레이
        tempData.nextDelay = float.Parse(JData[i]["nextDelay_f"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
        // PC 숨기기
        tempData.pcHide = byte.Parse(JData[i]["pcHide_b"].ToString());
        // Steps are appended in file order, and finding a step by chapter and step number is left
        // to the code that reads the list.
        StoryStepInfoList.Add(tempData);
      }
    }
    else
    {
      // As with the other binary branches, the list is replaced whole rather than appended to.
      StoryStepInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<StoryStepInfo>>("Story_StoryStep_Binary.json");
    }

    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("Story_NpcDialog.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new NpcDialogInfo();
        // 대사 번호
        tempData.dialogIndex = uint.Parse(JData[i]["dialogIndex_ui"].ToString());
        // 대사 횟수 배열
        tempData.stepArray = ushort.Parse(JData[i]["stepArray_us"].ToString());
        // NPC 지정
        tempData.npcIndex = uint.Parse(JData[i]["npcIndex_ui"].ToString());
        // NPC 봉인 설정 (0-등장 1- 디버프 봉인)
        tempData.npcSight = byte.Parse(JData[i]["npcSight_b"].ToString());
        // NPC 대사
        tempData.text = JData[i]["text_c"].str;
        // NPC 목소리
          tempData.callVoice = JData[i]["callVoice_c"].str;

        // Dialog rows go into a list, so several rows may share a dialogIndex without any error.
        NpcDialogInfoList.Add(tempData);
      }
    }
    else
    {
      // Replaces the list created at construction.
      NpcDialogInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<NpcDialogInfo>>("Story_NpcDialog_Binary.json");
    }

    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("Story_StroyNPC.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new StroyNPCInfo();
        // 퀘스트 npc 인덱스
        tempData.npcIndex = uint.Parse(JData[i]["npcIndex_ui"].ToString());
        // NPC 이름
        tempData.npcName = uint.Parse(JData[i]["npcName_ui"].ToString());
        // 리소스 타입(0 -character 1- effect 2 -archive 3 object)
        tempData.npcType = byte.Parse(JData[i]["npcType_b"].ToString());
        // 종류에 따른 리소스 
        tempData.textIndex = byte.Parse(JData[i]["textIndex_b"].ToString());
        // npc 대표번호
        tempData.resourceIdx = uint.Parse(JData[i]["resourceIdx_ui"].ToString());
        // npc 생성 위치
        tempData.createpos = new JsonCustomData(JData[i]["createpos_j"].ToString());
        // npc 생성 각도
        tempData.createrot = new JsonCustomData(JData[i]["createrot_j"].ToString());
        // 인사 멘트
          tempData.greetings = JData[i]["greetings_c"].str;
        // 인사 모션
          tempData.startani = JData[i]["startani_c"].str;
        // 모션 반복 설정
        tempData.aniLoop = uint.Parse(JData[i]["aniLoop_ui"].ToString());
        // NPC 크기
        tempData.npcSize = float.Parse(JData[i]["npcSize_f"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
        // npcIndex must be unique across rows, or Add throws and the locale and reward tables are
        // never loaded.
        StroyNPCInfoDic.Add(tempData.npcIndex, tempData);
      }
    }
    else
    {
      // Replaces the dictionary created at construction.
      StroyNPCInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, StroyNPCInfo>>("Story_StroyNPC_Binary.json");
    }

    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("Story_StoryLocale.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new StoryLocaleInfo();
        // 리스트 인덱스
        tempData.Index = uint.Parse(JData[i]["Index_ui"].ToString());
        // 스토리 제목
          tempData.title = JData[i]["title_c"].str;
        // 스토리 설명
        tempData.desc = JData[i]["desc_c"].str;
          // 스토리 목적
          tempData.textValue = JData[i]["textValue_c"].str;

        // Index must be unique across rows, or Add throws before the reward table loads.
        StoryLocaleInfoDic.Add(tempData.Index, tempData);
      }
    }
    else
    {
      // Replaces the dictionary created at construction.
      StoryLocaleInfoDic = Singleton<JsonLoader>.instance.BinaryLoadTableData<Dictionary<uint, StoryLocaleInfo>>("Story_StoryLocale_Binary.json");
    }
    if (!GameDefine.LowDataBinaryLoad)
    {
      JSONObject JData;
      JData = Singleton<JsonLoader>.instance.LoadJsonFile("Story_StoryReward.json");

      for (int i = 0; i < JData.list.Count; ++i)
      {
        var tempData = new StoryRewardInfo();
        // The reward rows are the last table loaded, so a parse failure anywhere above means this
        // loop never runs.
        tempData.rewardIndex = uint.Parse(JData[i]["rewardIndex_ui"].ToString());
        tempData.packeageIdx = byte.Parse(JData[i]["packeageIdx_b"].ToString());
        tempData.takeClass = uint.Parse(JData[i]["takeClass_ui"].ToString());
        tempData.itemLink = uint.Parse(JData[i]["itemLink_ui"].ToString());
        tempData.itemType = byte.Parse(JData[i]["itemType_b"].ToString());
        tempData.itemGroup = byte.Parse(JData[i]["itemGroup_b"].ToString());
        tempData.enchantValue = uint.Parse(JData[i]["enchantValue_ui"].ToString());
        tempData.blessBeing = byte.Parse(JData[i]["blessBeing_b"].ToString());
        tempData.rewardValue = uint.Parse(JData[i]["rewardValue_ui"].ToString());

        StoryRewardInfoList.Add(tempData);
      }
    }
    else
    {
      // Replaces the list created at construction.
      StoryRewardInfoList = Singleton<JsonLoader>.instance.BinaryLoadTableData<List<StoryRewardInfo>>("Story_StoryReward_Binary.json");
    }
  }

  // Low 데이터 바이너리화 배포
  public void LowDataConverter(System.Action<List<string>> CB)
  {
    // Writes each of the six collections to its binary file in the same order LoadLowData reads
    // them, recording each name before its save. Whatever is in memory gets written, so calling
    // this before LoadLowData writes empty tables.
    string tempName;
    List<string> DataList = new List<string>();
    tempName = "Story_StoryInfo_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, StoryInfoInfo>>(tempName, StoryInfoInfoDic);
    tempName = "Story_StoryStep_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<List<StoryStepInfo>>(tempName, StoryStepInfoList);
    tempName = "Story_NpcDialog_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<List<NpcDialogInfo>>(tempName, NpcDialogInfoList);
    tempName = "Story_StroyNPC_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, StroyNPCInfo>>(tempName, StroyNPCInfoDic);
    tempName = "Story_StoryLocale_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<Dictionary<uint, StoryLocaleInfo>>(tempName, StoryLocaleInfoDic);
    tempName = "Story_StoryReward_Binary.json";
    DataList.Add(tempName);
    Singleton<JsonLoader>.instance.BinarySaveTableData<List<StoryRewardInfo>>(tempName, StoryRewardInfoList);

    // The list of names reaches the caller only through CB, which runs after all six saves return.
    CB(DataList);
  }

  /// <summary>
  /// One chapter row. chapter stays a plain field because it is the dictionary key, while every
  /// other number goes through EncryptHelper: the setter stores SSecureUINT or SSecureUSHORT of the
  /// value, and the getter returns GSecureUINT or GSecureUSHORT of that stored field. Read and
  /// write these values through the properties, not the backing fields.
  /// </summary>
  [System.Serializable]
  public class StoryInfoInfo
  {
    public uint chapter;
    // 현지화 Index
    uint _StageName;
    public uint StageName
    {
      // Each read calls GSecureUINT again; the backing field keeps whatever SSecureUINT returned.
      get { return EncryptHelper.GSecureUINT(_StageName); }
      set { _StageName = EncryptHelper.SSecureUINT(value); }
    }

    // 챕터
    uint _chapterNum;
    public uint chapterNum
    {
      get { return EncryptHelper.GSecureUINT(_chapterNum); }
      set { _chapterNum = EncryptHelper.SSecureUINT(value); }
    }
    // 챕터 제목
    uint _chapterName;
    public uint chapterName
    {
      get { return EncryptHelper.GSecureUINT(_chapterName); }
      set { _chapterName = EncryptHelper.SSecureUINT(value); }
    }
    // 대그룹 
    ushort _Group;
    public ushort Group
    {
      get { return EncryptHelper.GSecureUSHORT(_Group); }
      set { _Group = EncryptHelper.SSecureUSHORT(value); }
    }
    // 세부 대그룹
    ushort _Array;
    public ushort Array
    {
      get { return EncryptHelper.GSecureUSHORT(_Array); }
      set { _Array = EncryptHelper.SSecureUSHORT(value); }
    }
    // 이동거리 단위 (0 - 알아서 맞춰서 이동 / 1 - 30미터 단위로 이동 / 2 - 이동 없음)
    uint _openvalue;
    public uint openvalue
    {
      get { return EncryptHelper.GSecureUINT(_openvalue); }
      set { _openvalue = EncryptHelper.SSecureUINT(value); }
    }
    // 스테이지 정보
    public string stageResource;
    //스테이지 미니맵 이미지(자동생성)
    public string miniMap;
    //스테이지 스왑 스트링
    uint _sweepString;
    public uint sweepString
    {
      get { return EncryptHelper.GSecureUINT(_sweepString); }
      set { _sweepString = EncryptHelper.SSecureUINT(value); }
    }
    // 처음 스테이지 클리어시 받는 경험치
    uint _firstRewardExp;
    public uint firstRewardExp
    {
      get { return EncryptHelper.GSecureUINT(_firstRewardExp); }
      set { _firstRewardExp = EncryptHelper.SSecureUINT(value); }
    }
    // 반복해서 클리어할 때 받는 경험치
    uint _loopRewardExp;
    public uint loopRewardExp
    {
      get { return EncryptHelper.GSecureUINT(_loopRewardExp); }
      set { _loopRewardExp = EncryptHelper.SSecureUINT(value); }
    }
    // 배경음악
    public string bgm;
    //입장 레벨
    uint _enterLevel;
    public uint enterLevel
    {
      get { return EncryptHelper.GSecureUINT(_enterLevel); }
      set { _enterLevel = EncryptHelper.SSecureUINT(value); }
    }
    //최초 도달 보상
    uint _firstRewardIndex;
    public uint firstRewardIndex
    {
      get { return EncryptHelper.GSecureUINT(_firstRewardIndex); }
      set { _firstRewardIndex = EncryptHelper.SSecureUINT(value); }
    }
  }

  /// <summary>
  /// One step row. chapter, the three JsonCustomData fields, bgm, cutScene and nextDelay are plain
  /// fields, and the other numbers use the EncryptHelper property pattern.
  /// </summary>
  [System.Serializable]
  public class StoryStepInfo
  {
    public uint chapter;
    // 스텝
    ushort _step;
    public ushort step
    {
      get { return EncryptHelper.GSecureUSHORT(_step); }
      set { _step = EncryptHelper.SSecureUSHORT(value); }
    }
    // 검증 타입					
    byte _complateType;
    public byte complateType
    {
      get { return EncryptHelper.GSecureBYTE(_complateType); }
      set { _complateType = EncryptHelper.SSecureBYTE(value); }
    }
    // 검증 타입 값1
    public JsonCustomData complateTypeValue1;
    // 검증 타입 값2
    ushort _complateTypeValue2;
    public ushort complateTypeValue2
    {
      get { return EncryptHelper.GSecureUSHORT(_complateTypeValue2); }
      set { _complateTypeValue2 = EncryptHelper.SSecureUSHORT(value); }
    }
    // 스텝 설명
    uint _stepLocale;
    public uint stepLocale
    {
      get { return EncryptHelper.GSecureUINT(_stepLocale); }
      set { _stepLocale = EncryptHelper.SSecureUINT(value); }
    }

    // story npc 스폰 정보
    public JsonCustomData storyNpcId;
    // 대사 번호
    uint _npcDialog;
    public uint npcDialog
    {
      get { return EncryptHelper.GSecureUINT(_npcDialog); }
      set { _npcDialog = EncryptHelper.SSecureUINT(value); }
    }

    // 퀵 모드(0 - 불가 1-자동 수행 2 - 1회 실행)
    byte _quickType;
    public byte quickType
    {
      get { return EncryptHelper.GSecureBYTE(_quickType); }
      set { _quickType = EncryptHelper.SSecureBYTE(value); }
    }
    // 자동 수행 값
    public JsonCustomData quickValue;
    // 배경음 유지 (0-유지 1- 종료)
    public string bgm;
    // 컷신 출력
    public string cutScene;
    // 시작 페이드 효과
    byte _fadeEffect;
    public byte fadeEffect
    {
      get { return EncryptHelper.GSecureBYTE(_fadeEffect); }
      set { _fadeEffect = EncryptHelper.SSecureBYTE(value); }
    }
    // 다음 단계 딜레이
    public float nextDelay;
    // PC 숨기기
    byte _pcHide;
    public byte pcHide
    {
      get { return EncryptHelper.GSecureBYTE(_pcHide); }
      set { _pcHide = EncryptHelper.SSecureBYTE(value); }
    }
  }

  /// <summary>
  /// One dialog line. dialogIndex, text and callVoice are plain fields; stepArray, npcIndex and
  /// npcSight are wrapped.
  /// </summary>
  [System.Serializable]
  public class NpcDialogInfo
  {
    // 대사 번호
    public uint dialogIndex;
    // 대사 횟수 배열
    ushort _stepArray;
    public ushort stepArray
    {
      get { return EncryptHelper.GSecureUSHORT(_stepArray); }
      set { _stepArray = EncryptHelper.SSecureUSHORT(value); }
    }
    // NPC 지정
    uint _npcIndex;
    public uint npcIndex
    {
      get { return EncryptHelper.GSecureUINT(_npcIndex); }
      set { _npcIndex = EncryptHelper.SSecureUINT(value); }
    }
    // NPC 봉인 설정 (0-등장 1- 디버프 봉인)
    byte _npcSight;
    public byte npcSight
    {
      get { return EncryptHelper.GSecureBYTE(_npcSight); }
      set { _npcSight = EncryptHelper.SSecureBYTE(value); }
    }
    // NPC 대사
    public string text;
    // NPC 목소리
    public string callVoice;
  }

  /// <summary>
  /// npcIndex is the plain key of StroyNPCInfoDic. createpos, createrot, the two strings and
  /// npcSize are also plain, and the rest are wrapped.
  /// </summary>
  [System.Serializable]
  /// <summary>
  /// 스토리 npc 설정
  /// </summary>
  public class StroyNPCInfo
  {
    public uint npcIndex;
    // NPC 이름
    uint _npcName;
    public uint npcName
    {
      get { return EncryptHelper.GSecureUINT(_npcName); }
      set { _npcName = EncryptHelper.SSecureUINT(value); }
    }
    // 리소스 타입(0 -character 1- effect 2 -archive)
    byte _npcType;
    public byte npcType
    {
      get { return EncryptHelper.GSecureBYTE(_npcType); }
      set { _npcType = EncryptHelper.SSecureBYTE(value); }
    }
    // 종류에 따른 리소스 
    byte _textIndex;
    public byte textIndex
    {
      get { return EncryptHelper.GSecureBYTE(_textIndex); }
      set { _textIndex = EncryptHelper.SSecureBYTE(value); }
    }
    // npc 대표번호
    uint _resourceIdx;
    public uint resourceIdx
    {
      get { return EncryptHelper.GSecureUINT(_resourceIdx); }
      set { _resourceIdx = EncryptHelper.SSecureUINT(value); }
    }
    // npc 생성 위치
    public JsonCustomData createpos;
    // npc 생성 각도
    public JsonCustomData createrot;
    // 인사 멘트
    public string greetings;
    // 인사 모션
    public string startani;
    // 모션 반복 설정
    uint _aniLoop;
    public uint aniLoop
    {
      get { return EncryptHelper.GSecureUINT(_aniLoop); }
      set { _aniLoop = EncryptHelper.SSecureUINT(value); }
    }
    // NPC 크기
    public float npcSize;
  }

  /// <summary>
  /// The only story row type with no wrapped fields; Index is its StoryLocaleInfoDic key.
  /// </summary>
  [System.Serializable]
  /// <summary>
  /// 챕터 제목, 설명
  /// </summary>
  public class StoryLocaleInfo
  {
    public uint Index;
    // 스토리 제목
    public string title;
    // 스토리 설명
    public string desc;
    // 스토리 목적
    public string textValue;
  }

  /// <summary>
  /// rewardIndex is plain, and the eight other numbers use the EncryptHelper property pattern.
  /// </summary>
  [System.Serializable]
  public class StoryRewardInfo
  {
    public uint rewardIndex;
    //보상 패키지
    byte _packeageIdx;
    public byte packeageIdx
    {
      get { return EncryptHelper.GSecureBYTE(_packeageIdx); }
      set { _packeageIdx = EncryptHelper.SSecureBYTE(value); }
    }
    //캐릭터 직업
    uint _takeClass;
    public uint takeClass
    {
      get { return EncryptHelper.GSecureUINT(_takeClass); }
      set { _takeClass = EncryptHelper.SSecureUINT(value); }
    }
    //아이템 링크
    uint _itemLink;
    public uint itemLink
    {
      get { return EncryptHelper.GSecureUINT(_itemLink); }
      set { _itemLink = EncryptHelper.SSecureUINT(value); }
    }
    //아이템 타입
    byte _itemType;
    public byte itemType
    {
      get { return EncryptHelper.GSecureBYTE(_itemType); }
      set { _itemType = EncryptHelper.SSecureBYTE(value); }
    }
    //아이템 그룹
    byte _itemGroup;
    public byte itemGroup
    {
      get { return EncryptHelper.GSecureBYTE(_itemGroup); }
      set { _itemGroup = EncryptHelper.SSecureBYTE(value); }
    }
    //강화 수치
    uint _enchantValue;
    public uint enchantValue
    {
      get { return EncryptHelper.GSecureUINT(_enchantValue); }
      set { _enchantValue = EncryptHelper.SSecureUINT(value); }
    }
    //축복 상태
    byte _blessBeing;
    public byte blessBeing
    {
      get { return EncryptHelper.GSecureBYTE(_blessBeing); }
      set { _blessBeing = EncryptHelper.SSecureBYTE(value); }
    }
    //보상 수치
    uint _rewardValue;
    public uint rewardValue
    {
      get { return EncryptHelper.GSecureUINT(_rewardValue); }
      set { _rewardValue = EncryptHelper.SSecureUINT(value); }
    }
  }
}
