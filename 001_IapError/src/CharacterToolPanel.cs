/*
 * Control panel for the character tool. CharacterTool opens it with the monster resource id list
 * and sets _CharTool, and every control here becomes a CreateModel, PlayAnimation or
 * SetCharRootScale call on that component. Unit mode shows the class switch and thirteen model
 * buttons. Monster mode browses the id list, stepped with Prev/Next or jumped to by typing an id.
 * SetModeChange is the one place that shows the active group and creates the matching model.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterToolPanel : UIBasePanel
{
	private enum ModeType
	{
		Unit,
		Monster,
	};
	
	private enum CharType
	{
		Sword,
		Archer,
		Magician,
	};
	
	ModeType eModeType = ModeType.Unit;
	CharType eCharType = CharType.Sword;
	
	public CharacterTool _CharTool;
	
	public GameObject CreateModelBtnGroup;
	public GameObject CreateMonsterGroup;
	public GameObject ModeBtn;
	public GameObject CharChangeBtn;
	
	public GameObject Btn1;
	public GameObject Btn2;
	public GameObject Btn3;
	public GameObject Btn4;
	public GameObject Btn5;
	public GameObject Btn6;
	public GameObject Btn7;
	public GameObject Btn8;
	public GameObject Btn9;
	public GameObject Btn10;
	public GameObject Btn11;
	public GameObject Btn12;
	public GameObject Btn13;
	
	public GameObject PrevBtn;
	public GameObject NextBtn;
	
	public GameObject[] AniBtnGroup;
	public GameObject[] MonsterAnimationBtnGroup;
	
	public UIInput InputMonsterId;
	public UIInput InputCharScale;
	
	List<uint> ListMonsterResourceId;
	
	int SelectMonsterIdx = 0;
	
	public override void Init ()
	{
		base.Init ();
		
		UIEventListener.Get(ModeBtn).onClick = OnClickModeChange;
		
		// Cycles Sword, Archer, Magician and back to Sword, recreates the first model of the new
		// class through OnClickBtn1, and updates the button's label.
		UIEventListener.Get(CharChangeBtn).onClick =
			delegate(GameObject sender)
			{
				switch (eCharType)
				{
				case CharType.Sword:
					eCharType = CharType.Archer;
					OnClickBtn1(sender);
					CharChangeBtn.transform.FindChild("name").GetComponent<UILabel>().text = "궁수";
					break;
				case CharType.Archer:
					eCharType = CharType.Magician;
					OnClickBtn1(sender);
					CharChangeBtn.transform.FindChild("name").GetComponent<UILabel>().text = "마법사";
					break;
				case CharType.Magician:
					eCharType = CharType.Sword;
					OnClickBtn1(sender);
					CharChangeBtn.transform.FindChild("name").GetComponent<UILabel>().text = "검사";
					break;					
				}
			};	
			
		UIEventListener.Get(Btn1).onClick = OnClickBtn1;
		UIEventListener.Get(Btn2).onClick = OnClickBtn2;
		UIEventListener.Get(Btn3).onClick = OnClickBtn3;
		UIEventListener.Get(Btn4).onClick = OnClickBtn4;
		UIEventListener.Get(Btn5).onClick = OnClickBtn5;
		UIEventListener.Get(Btn6).onClick = OnClickBtn6;
		UIEventListener.Get(Btn7).onClick = OnClickBtn7;
		UIEventListener.Get(Btn8).onClick = OnClickBtn8;
		UIEventListener.Get(Btn9).onClick = OnClickBtn9;
		UIEventListener.Get(Btn10).onClick = OnClickBtn10;
		UIEventListener.Get(Btn11).onClick = OnClickBtn11;
		UIEventListener.Get(Btn12).onClick = OnClickBtn12;
		UIEventListener.Get(Btn13).onClick = OnClickBtn13;

		for (int i = 0; i < AniBtnGroup.Length; i++)
		{
			UIEventListener.Get(AniBtnGroup[i]).onClick = 
			delegate(GameObject sender)
			{
				// Each animation button's GameObject name is its eAnimName number, and names that
				// don't parse as integers are ignored. This group drives the player unit with bPc
				// true, and the group below drives monsters with bPc false, which changes how
				// attacks pick their clip.
				int aniIdx = 1;
				if (int.TryParse(sender.name, out aniIdx) == true)
				{
					_CharTool.PlayAnimation((eAnimName)aniIdx, true);
				}
			};			
		}
		for (int i = 0; i < MonsterAnimationBtnGroup.Length; i++)
		{
			UIEventListener.Get(MonsterAnimationBtnGroup[i]).onClick = 
			delegate(GameObject sender)
			{
				int aniIdx = 1;
				if (int.TryParse(sender.name, out aniIdx) == true)
				{
					_CharTool.PlayAnimation((eAnimName)aniIdx, false);
				}
			};			
		}
		
		UIEventListener.Get(PrevBtn).onClick =
			delegate(GameObject sender)
			{
				SelectMonsterIdx--;
				if (SelectMonsterIdx < 0)
					SelectMonsterIdx= 0;
				SetModeChange();				
			};
		UIEventListener.Get(NextBtn).onClick =
			delegate(GameObject sender)
			{
				// Prev and Next clamp the index to 0..Count-1 instead of wrapping, then recreate
				// the selection through SetModeChange. Example: in Monster mode with 5 ids, Next
				// at index 4 stays at 4, and CreateModel then only shows its same-character toast.
				SelectMonsterIdx++;
				if (ListMonsterResourceId.Count <= SelectMonsterIdx)
					SelectMonsterIdx = ListMonsterResourceId.Count - 1;
				SetModeChange();
			};
	}

	public override void LateInit ()
	{
		base.LateInit ();
		
		// Closes the SpineBackPanel, if one is open, before this panel shows.
		GameObject obj = UIMgr.GetUI("SpineBackPanel");
		if (obj != null)
		{
			obj.GetComponent<SpineBackPanel>().Close();
		}
		
		// The id list arrives as the first open parameter. It must be set before SetModeChange
		// runs in Monster mode, which indexes it.
		if (parameters.Length > 0)
		{
			ListMonsterResourceId = parameters[0] as List<uint>;
		}
		
		// Opening always resets both inputs and starts in Unit mode, which creates the first model
		// of the current class.
		InputMonsterId.value = string.Empty;
		InputCharScale.value = "1";
		
		eModeType = ModeType.Unit;
		SetModeChange();
	}
	
	/// <summary>
	/// The mode button only toggles between the two modes, and SetModeChange does the rest.
	/// </summary>
	private void OnClickModeChange(GameObject sender)
	{
		switch (eModeType)
		{
		case ModeType.Unit:
			eModeType = ModeType.Monster;
			break;
		case ModeType.Monster:
			eModeType = ModeType.Unit;
			break;
		}
		
		SetModeChange();
	}
	
	private void SetModeChange()
	{
		// Hides all three groups first, so only the active mode's controls stay visible.
		CharChangeBtn.SetActive(false);
		CreateMonsterGroup.SetActive(false);
		CreateModelBtnGroup.SetActive(false);
		switch (eModeType)
		{
		case ModeType.Unit:
			CharChangeBtn.SetActive(true);
			CreateModelBtnGroup.SetActive(true);
			// Entering Unit mode recreates the first model of the current class. sender is null
			// here, and OnClickBtn1 does not use it.
			OnClickBtn1(null);
			break;
		case ModeType.Monster:
			CreateMonsterGroup.SetActive(true);
			// Monster mode copies the selected id into the input box and uses it as both the model
			// id and the class id.
			InputMonsterId.value = ListMonsterResourceId[SelectMonsterIdx].ToString();
			_CharTool.CreateModel(ListMonsterResourceId[SelectMonsterIdx], ListMonsterResourceId[SelectMonsterIdx], false);
			break;
		}
	}
	
	/// <summary>
	/// Each numbered button maps the current class to one fixed model id and class id. The class id
	/// ends up as UnitLowID, and the model id is what ChangeModel receives.
	/// </summary>
	private void OnClickBtn1(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001000, 1000, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002000, 2000, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003000, 3000, true);
			break;
		}		
	}
	
	private void OnClickBtn2(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001001, 1000, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002001, 2000, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003001, 3000, true);
			break;
		}			
	}
	
	private void OnClickBtn3(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001002, 1000, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002002, 2000, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003002, 3000, true);
			break;
		}			
	}
	
	private void OnClickBtn4(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001003, 1000, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002003, 2000, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003003, 3000, true);
			break;
		}			
	}
	
	private void OnClickBtn5(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001004, 1000, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002004, 2000, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003004, 3000, true);
			break;
		}			
	}
	
	private void OnClickBtn6(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001005, 1000, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002005, 2000, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003005, 3000, true);
			break;
		}			
	}
	
	/// <summary>
	/// Buttons 7 to 9 use class ids 1100, 2100 and 3100. Buttons 10 to 13 use 1200, 2200 and 3200.
	/// </summary>
	private void OnClickBtn7(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001101, 1100, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002101, 2100, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003101, 3100, true);
			break;
		}			
	}
	
	private void OnClickBtn8(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001102, 1100, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002102, 2100, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003102, 3100, true);
			break;
		}			
	}
	
	private void OnClickBtn9(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001103, 1100, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002103, 2100, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003103, 3100, true);
			break;
		}			
	}
	
	private void OnClickBtn10(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001201, 1200, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002201, 2200, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003201, 3200, true);
			break;
		}			
	}
	
	private void OnClickBtn11(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001202, 1200, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002202, 2200, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003202, 3200, true);
			break;
		}			
	}
	
	private void OnClickBtn12(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001203, 1200, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002203, 2200, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003203, 3200, true);
			break;
		}			
	}
	
	/// <summary>
	/// Requests the same ids as OnClickBtn12, so pressing it right after button 12 only shows the
	/// same-character toast.
	/// </summary>
	private void OnClickBtn13(GameObject sender)
	{
		switch (eCharType)
		{
		case CharType.Sword:
			_CharTool.CreateModel(6001203, 1200, true);
			break;
		case CharType.Archer:
			_CharTool.CreateModel(6002203, 2200, true);
			break;
		case CharType.Magician:
			_CharTool.CreateModel(6003203, 3200, true);
			break;
		}			
	}
	
	public void OnMonsterIdSubmit()
	{
		uint monsterId = 0;
		// An unparsable value does nothing. A parsed id missing from the list leaves
		// SelectMonsterIdx unchanged, so the previously selected monster is requested again.
		// Example: with list [A, B, C] at index 1, an unknown id requests B again.
		if (uint.TryParse(InputMonsterId.value, out monsterId))
		{
			for (int i = 0; i < ListMonsterResourceId.Count; i++)
			{
				if (monsterId == ListMonsterResourceId[i])
				{
					SelectMonsterIdx = i;
					break;
				}
			}
			_CharTool.CreateModel(ListMonsterResourceId[SelectMonsterIdx], ListMonsterResourceId[SelectMonsterIdx], false);
		}
	}
	
	public void OnCharRootScaleSubmit()
	{
		float scale = 1f;
		// Unparsable text leaves the scale unchanged. A valid value scales CharRoot uniformly
		// until the next CreateModel resets it to 1.
		if (float.TryParse(InputCharScale.value, out scale))
		{
			_CharTool.SetCharRootScale(scale);
		}
	}
}
