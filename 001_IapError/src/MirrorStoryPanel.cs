/*
 * Plays a mirror-dungeon cutscene as typed text. InitStoryInfo loads the lines for
 * MirrorDungeonState.SelectStageIdx, sorts them and wires tap handling. StartStory then runs a
 * coroutine that types each line and hides the text base at the end. The tap flags are shared
 * between the click handler and that coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MirrorStoryPanel : UIBasePanel
{
	private List<ContentsLowData.IllusionlDungeonCutsceneInfo> ListStory = new List<ContentsLowData.IllusionlDungeonCutsceneInfo>();
	
    public GameObject BackSprite;
    
    public GameObject StoryTextBase;
    public UILabel Label;



   


    /// <summary>
    /// IsStorySkip is reset at each line, so a tap shortens only the line being typed; IsFinish
    /// controls whether a tap can stop the coroutine.
    /// </summary>
    private bool IsStorySkip;
    private bool IsFinish;

    Coroutine _Cor;


    /// <summary>
    /// Must run before StartStory; each call reassigns the click delegate and clears both flags.
    /// </summary>
    public void InitStoryInfo()
    {
        // A tap cuts the current line short; once the story has finished it also skips the final
        // wait and hides the text base.
        UIEventListener.Get(BackSprite).onClick = delegate (GameObject sender)
        {
            if (!IsStorySkip)
            {
                IsStorySkip = true;
            }

            if (_Cor != null && IsFinish)
            {
                StopCoroutine(_Cor);
                _Cor = null;
                StoryTextBase.SetActive(false);
            }
        };

        IsStorySkip = false;
        IsFinish = false;

        ListStory.Clear();

        List<ContentsLowData.IllusionlDungeonCutsceneInfo> tmpArray = Immortal<LowDataMgr>.instance.GetIllusuinDungeonCutSceneInfoList(MirrorDungeonState.SelectStageIdx);
        for(int i = 0; i < tmpArray.Count; i++)
        {
			ListStory.Add(tmpArray[i]);
        }

        // 순서대로 정렬
        ListStory.Sort((ContentsLowData.IllusionlDungeonCutsceneInfo tmp1, ContentsLowData.IllusionlDungeonCutsceneInfo tmp2) => 
        { 
            return tmp1.array.CompareTo(tmp2.array);
        });
    }

    /// <summary>
    /// The coroutine starts only if the GameObject is active; otherwise the text base is shown
    /// empty and nothing plays.
    /// </summary>
    public void StartStory()
    {
        StoryTextBase.SetActive(true);
        Label.text = string.Empty;
        if (base.gameObject.activeSelf)
            _Cor = StartCoroutine(_StartStory());
    }

    /// <summary>
    /// There is a 1 s lead-in, then 0.05 s per character, then the line's textTime, so a
    /// 40-character line takes about 2 s to type. A tap during typing breaks the loop and sets the
    /// full line at once, and a tap during textTime is cleared when the next line starts.
    /// </summary>
    IEnumerator _StartStory()
    {
        yield return new WaitForSeconds(1.0f);

        for (int iStory = 0; iStory < ListStory.Count; ++iStory)
        {
            string strStory = Immortal<LowDataMgr>.instance.GetLocale(ListStory[iStory].localeIndex).title;

            Label.text = string.Empty;

            IsStorySkip = false;
            for (int i = 0; i < strStory.Length; ++i)
            {
                if (IsStorySkip)
                    break;

                Label.text += strStory[i];
                yield return new WaitForSeconds(0.05f);
            }

            Label.text = strStory;
            yield return new WaitForSeconds(ListStory[iStory].textTime);
        }
        

        IsFinish = true;

        yield return new WaitForSeconds(3.0f);
        StoryTextBase.SetActive(false);
    }

    

}
