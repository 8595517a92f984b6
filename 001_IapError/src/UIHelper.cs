/*
 * Static helpers for the UI. They scale positions and panels for screen resolution, size NGUI
 * sprites, and fix draw depth when a prefab is added under a parent. They load unit models from
 * asset bundles through a coroutine and attach weapon enchant effects. The rest are lookups that
 * turn ids, enums and table rows into locale strings, sprite names or colours. Almost every method
 * reads global state through Immortal<...>.instance, mainly LowDataMgr tables and NetData player
 * data. The only state held here is the cached main camera. Inventory filters, class checks and
 * duration formatting encode game rules as flag bits and digit arithmetic, each explained at its
 * method.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;

/// <summary>
/// Every member shown is static, so no behaviour depends on an instance of this class.
/// </summary>
public class UIHelper
{
	/// <summary>
	/// ChangeShaderRenderType writes the ordinals 0 to 3 straight into the material's _Mode float,
	/// so the member order must stay Opaque, Cutout, Fade, Transparent.
	/// </summary>
	public enum BlendMode
	{
		Opaque,
		Cutout,
		Fade,
		Transparent
	}

	/// <summary>
	/// Cached result of Camera.main, filled lazily by SetCameraActive; Unity's overloaded null
	/// check makes a destroyed camera read as null, which triggers a fresh lookup.
	/// </summary>
	private static Camera MainCamera;

    /// <summary>
    /// Shared read-only colours, each built once when the class is first used.
    /// </summary>
    public static readonly Color BtnDisableColor = new Color(0.68f, 0.68f, 0.68f, 1f);

    /// <summary>
    /// Channels are given as 0–255 values divided by 255 inside a Vector4, which Unity converts
    /// implicitly to a Color; alpha is 1.
    /// </summary>
    public static readonly Color OrangeColor = new Vector4(166f / 255f, 45f / 255f, 36f / 255f, 1f);

    /// <summary>
    /// Class types 1, 2 and 3 map to sprites with the suffixes 03, 01 and 04 in that order; any
    /// other value, including 0, yields an empty string.
    /// </summary>
    public static string GetClassTypeSpriteName(uint classtype)
	{
		string result = string.Empty;
		if (classtype == 1u)
		{
			result = "n_icon_unittype_03";
		}
		else if (classtype == 2u)
		{
			result = "n_icon_unittype_01";
		}
		else if (classtype == 3u)
		{
			result = "n_icon_unittype_04";
		}
		return result;
	}

	/// <summary>
	/// Scales a UI root uniformly by how much wider the screen's aspect is than the 1280x720
	/// reference. Example: 2340x1080 gives 2.1667 / 1.7778 ≈ 1.219 on all three axes, 1024x768
	/// gives 0.75, and any 16:9 screen gives 1. Passing false leaves the transform untouched.
	/// </summary>
	public static void UIPanelResolutionScale(Transform _UiTransform, bool _ResolutionScale = true)
	{
		if (_ResolutionScale)
		{
            int ResWidth = 1280;
			int ResHeight = 720;

			float deviceRatio = (float)ResWidth / (float)ResHeight;
			float ScreenRatio = (float)Screen.width / (float)Screen.height;
			_UiTransform.localScale = new Vector3(ScreenRatio / deviceRatio, ScreenRatio / deviceRatio, ScreenRatio / deviceRatio);
		}
	}

    /// <summary>
    /// Returns the vector with x and y multiplied by one factor, chosen from the screen's aspect
    /// relative to 16:9 and its size relative to 1280x720; z is never changed. The factor starts as
    /// the raw screen aspect (width / height) and is replaced only by the branches below.
    /// </summary>
    public static Vector3 UIResolutionReveseScale(Vector3 _oriVc3, bool RatioDisable = false, bool tutoBuildFocus = false)
    {
        double ResWidth = 1280;
        double ResHeight = 720;

        double ScreenRatio = (double)Screen.width / (double)Screen.height;

        double deviceRatio = ResWidth / ResHeight;
        double ReseolutionWidth = (double)Screen.width / ResWidth;
        double ReseolutionHeight = (double)Screen.height / ResHeight;

        var ReseolutionRatio = ScreenRatio / deviceRatio;

        // True only when the screen is larger than the reference in both dimensions, e.g.
        // 1920x1080 gives 1.5 and 1.5.
        bool SmallResolution = ReseolutionWidth > 1 && ReseolutionHeight > 1 ? true : false;

        // Factor 1 in three cases: the aspect is exactly 16:9, or it is within ±10% of 16:9 while
        // tutoBuildFocus is off, or it is narrower than 16:9 on a screen larger than the reference
        // with RatioDisable set. A 1920x1080 screen always lands here because its ratio is exactly
        // 1.
        if (ReseolutionRatio == 1 || (0.9f <= ReseolutionRatio && ReseolutionRatio <= 1.1f && tutoBuildFocus == false) || (SmallResolution == true && ReseolutionRatio < 1 && RatioDisable == true))
        {
            ScreenRatio = 1;
        }
        else if (0.9f <= ReseolutionRatio && ReseolutionRatio <= 1.1f && SmallResolution == true && RatioDisable == true && tutoBuildFocus == true)
        {
            // Reached only after the first test failed, so the ratio is near but not exactly 1 and
            // tutoBuildFocus is on. The factor becomes reference width over screen width:
            // 2048x1080 with both flags gives a ratio ≈ 1.067 and a factor of 1280 / 2048 = 0.625.
            ScreenRatio = ResWidth / (double)Screen.width;
        }

        // Any case not caught above keeps the raw aspect as the factor, so a 2340x1080 screen
        // multiplies x and y by about 2.167.
        Vector3 vc3Result = new Vector3(_oriVc3.x * (float)ScreenRatio, _oriVc3.y * (float)ScreenRatio, _oriVc3.z);

        return vc3Result;
    }

	// 해상도 변경으로 보정된 Vector2 리턴
	public static Vector2 UIResolutionVector2(Vector2 _oriVc2){
		// The Vector2 converts implicitly to a Vector3 with z = 0 and the result converts back to
		// Vector2, so only x and y carry through the shared calculation.
		return UIResolutionVector3(_oriVc2);
	}

	// 해상도 변경으로 보정된 Vector3 리턴
	public static Vector3 UIResolutionVector3(Vector3 _oriVc3){
        // Scales x by the width ratio and y by the height ratio against 1280x720, then both by the
        // screen aspect unless the aspect is exactly 16:9 or the screen is wider than 1280.
        // Example: 1920x1080 gives 1.5 on both axes. For 1024x768 the 1.333 aspect is kept, so x
        // grows by 0.8 × 1.333 ≈ 1.067 and y by 1.067 × 1.333 ≈ 1.422; z passes through unchanged.
        float ResWidth = 1280;
        float ResHeight = 720;

        float ScreenRatio = (float)Screen.width / (float)Screen.height;

        float deviceRatio = ResWidth / ResHeight;
        float ReseolutionWidth = (float)Screen.width / ResWidth;
        float ReseolutionHeight = (float)Screen.height / ResHeight;

        var ReseolutionRatio = ScreenRatio / deviceRatio;

        if (ReseolutionRatio == 1 || ReseolutionWidth > 1)
        {
            ScreenRatio = 1;
        }

        Vector3 vc3Result = new Vector3(_oriVc3.x * ReseolutionWidth * ScreenRatio, _oriVc3.y * ReseolutionHeight * ScreenRatio, _oriVc3.z);

        return vc3Result;
	}

	/// <summary>
	/// Swaps the atlas sprite by name, then resizes the widget to that sprite's native size times
	/// scale. If the name is not in the atlas, the name is still set but the size is left as it
	/// was.
	/// </summary>
	public static void ChangeSprite(UISprite sprite, string spriteName, float scale = 1f)
	{
		sprite.spriteName = spriteName;
		ResizeSprite(sprite, scale);
	}

    public static void ChangeGradeSprite(UISprite sprite, int grade, float scale = 1f, uint awaken = 0)
    {
        // Grades outside 1–7 are clamped, so 0 shows the one-star image and 9 the seven-star
        // image. Any nonzero awaken picks the variant with the _g suffix, e.g. grade 9 with awaken
        // 2 gives n_star_7_g.
        grade = Mathf.Clamp(grade, 1, 7);
        sprite.spriteName = (awaken == 0)? "n_star_" + grade : "n_star_" + grade + "_g";
        // MakePixelPerfect runs first, and ResizeSprite then overrides the dimensions with the
        // scaled atlas size whenever the sprite exists in the atlas.
        sprite.MakePixelPerfect();
        ResizeSprite(sprite, scale);
    }

	/// <summary>
	/// Sets the widget size to the atlas sprite's width and height times scale, rounded to whole
	/// pixels: a 64x32 sprite at scale 1.5 becomes 96x48.
	/// </summary>
	public static void ResizeSprite(UISprite sprite, float scale = 1f)
	{
		// Bug Fix : Sprite의 SpriteName이 맞지 않는 경우 Crash 발생.
		// Fix     : Return null check.
		if (sprite.GetAtlasSprite() == null) {
			return;
		}

		sprite.SetDimensions(Mathf.RoundToInt((float)sprite.GetAtlasSprite().width * scale), Mathf.RoundToInt((float)sprite.GetAtlasSprite().height * scale));
	}

	public static void OpenPopup(ushort msg, string changemsg1 = null, string changemsg2 = null, Action<GameObject> Confirm = null)
	{
		// All arguments are forwarded unchanged to UIMgr.Open together with the shared popup
		// prefab name.
		UIMgr.Open("PopupBase", msg, changemsg1, changemsg2, Confirm);
	}

	/// <summary>
	/// Coroutine behind the Load*Unit helpers. It waits one frame, clears the root's existing
	/// children unless rootDestroy is true, then requests the model from the asset bundle loader.
	/// The instance is built inside the loader's callback, so call runs only after a load that
	/// produced a model while root still exists.
	/// </summary>
	public static IEnumerator _LoadUnit(string ModelName, Transform root, Vector3 pos, Action<GameObject> call = null, float size = 100f, string StartAni = "idle_01", bool rootDestroy = false)
	{
		yield return null;
		if (root != null && !rootDestroy)
		{
			// Object.Destroy is deferred to the end of the frame, so childCount stays the same
			// during this loop and indexing by i reaches every child.
			for (int i = 0; i < root.transform.childCount; i++)
			{
				UnityEngine.Object.Destroy(root.transform.GetChild(i).gameObject);
			}
		}
		Immortal<AssetbundleLoader>.instance.AssetLoad(ModelName, delegate(GameObject _model)
		{
			// Unity's overloaded == makes a root destroyed during the bundle load read as null, so
			// such a late result is dropped without calling call; a null model is dropped the same
			// way.
			if (root != null&&_model!=null)
			{
				GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(_model);
				// Parenting first makes the following position, scale and rotation local to root.
				// NGUITools.SetLayer then gives the instance's whole hierarchy the root's layer.
				gameObject.transform.parent = root;
				gameObject.transform.localPosition = pos;
                gameObject.transform.localScale = Vector3.one * size;
                gameObject.transform.localRotation = new Quaternion(0,180,0,0);
				NGUITools.SetLayer(gameObject, root.gameObject.layer);
                Animation gameObjec_Ani = gameObject.GetComponent<Animation>();
                // A model without an Animation component plays nothing. Otherwise StartAni plays
                // if that clip exists, and battleidle_01 is the fallback.
                if (gameObjec_Ani != null)
                {
                    if (gameObjec_Ani.GetClip(StartAni) != null)
                    {
                        gameObjec_Ani.Play(StartAni);
                    }
                    else
                    {
                        gameObjec_Ani.Play("battleidle_01");
                    }
                }
				if (call != null)
				{
					call(gameObject);
				}
            }
		});
	}

	public static void LoadUnit(ulong nCid, Transform root, Vector3 pos, Action<GameObject> call = null, float size = 100f, string StartAni = "idle_01")
	{
		// The unit id is resolved to its resource row and model file through two LowDataMgr
		// lookups, and the .assetbundle extension is appended. The coroutine is then handed to a
		// new Task; root's children are cleared because rootDestroy keeps its default of false.
		string modelFile = Immortal<LowDataMgr>.instance.GetResourceUnitData(Immortal<LowDataMgr>.instance.GetUnitData(nCid).resourceId).modelFile;
		Task task = new Task(_LoadUnit(modelFile + ".assetbundle", root, pos, call, size, StartAni));
	}

	public static void LoadResourceUnit(uint nResourceid, Transform root, Vector3 pos, Action<GameObject> call = null, float size = 100f, string StartAni = "idle_01", bool useUIName = false)
	{
		// A modelFile of "0" marks a resource without a model and only shows a toast with that
		// value. Otherwise the file is loaded through _LoadUnit with root's children cleared.
		if (Immortal<LowDataMgr>.instance.GetResourceUnitData(nResourceid).modelFile == "0")
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel("모델이 없습니다 : " + Immortal<LowDataMgr>.instance.GetResourceUnitData(nResourceid).modelFile);
		}
		else
		{
			string modelFile = Immortal<LowDataMgr>.instance.GetResourceUnitData(nResourceid).modelFile;
			if (useUIName)
			{
				// The _ui suffix goes before the extension, so a model file named hero loads
				// hero_ui.assetbundle.
				modelFile = $"{modelFile}_ui";
			}
			Task task = new Task(_LoadUnit(modelFile + ".assetbundle", root, pos, call, size, StartAni));
		}
	}

	public static void LoadNpcResourceUnit(uint nResourceid, Transform root, Vector3 pos, Action<GameObject> call = null, float size = 100f, string StartAni = "idle_01", bool rootDestroy = false)
	{
		// Same flow as LoadResourceUnit but reads the NPC table. A missing row is treated like the
		// "0" marker, and rootDestroy is passed through so callers can keep existing children.
		ResourceLowData.NpcInfo resourceNpcData = Immortal<LowDataMgr>.instance.GetResourceNpcData(nResourceid);
		if (resourceNpcData == null || resourceNpcData.modelFile == "0")
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel("모델이 없습니다 : " + Immortal<LowDataMgr>.instance.GetResourceUnitData(nResourceid).modelFile);
		}
		else
		{
			Task task = new Task(_LoadUnit(resourceNpcData.modelFile + ".assetbundle", root, pos, call, size, StartAni, rootDestroy));
		}
	}

	/// <summary>
	/// Rebuilds the enchant effects on a weapon model. It finds the Bip001 Prop1 bone and the
	/// optional Bip001 Prop1_1 bone and removes their non-dummy children. It then spawns base, aura
	/// and wing effects whose asset paths are built from the model name, the item tier and the
	/// enchant level.
	/// </summary>
	public static void SetWeaponEffect(GameObject Model, uint WeaponId, uint EnchentCount)
	{
		// Levels above 9 are treated as 9, which caps the aura path suffix at 9.
		if (EnchentCount >= 9)
		{
			EnchentCount = 9u;
		}
		if (Model == null)
		{
			return;
		}
		Transform propTransform = null;
		Transform subPropTransform = null;
		// The true argument includes inactive children; each of the two loops stops at the first
		// transform with the exact bone name.
		Transform[] childTransforms = Model.GetComponentsInChildren<Transform>(true);
		if (childTransforms != null)
		{
			for (int i = 0; i < childTransforms.Length; i++)
			{
				if (childTransforms[i].name == "Bip001 Prop1")
				{
					propTransform = childTransforms[i].transform;
					break;
				}
			}
			for (int j = 0; j < childTransforms.Length; j++)
			{
				if (childTransforms[j].name == "Bip001 Prop1_1")
				{
					subPropTransform = childTransforms[j].transform;
					break;
				}
			}
		}
		if (propTransform != null)
		{
			// Children whose name contains dummy are kept; every other child is destroyed, with
			// the destruction applied at the end of the frame.
			for (int k = 0; k < propTransform.childCount; k++)
			{
				if (!propTransform.GetChild(k).gameObject.name.Contains("dummy"))
				{
					UnityEngine.Object.Destroy(propTransform.GetChild(k).gameObject);
				}
			}
		}
		else
		{
			// Without the main bone, the sub bone is not cleared and no effect is spawned.
			return;
		}
		if (subPropTransform != null)
		{
			for (int l = 0; l < subPropTransform.childCount; l++)
			{
				if (!subPropTransform.GetChild(l).gameObject.name.Contains("dummy"))
				{
					UnityEngine.Object.Destroy(subPropTransform.GetChild(l).gameObject);
				}
			}
		}
		ItemLowData.EquipmentInfo equipmentData = Immortal<LowDataMgr>.instance.GetEquipmentData(WeaponId);
		// Missing equipment data or a tier below 4 leaves the weapon with its old effects removed
		// and nothing new spawned.
		if (equipmentData == null || equipmentData.itemTier < 4)
		{
			return;
		}
		// Instantiated models carry the (Clone) suffix; stripping it makes the effect path use the
		// plain model name.
		string modelName = Model.name.Replace("(Clone)", string.Empty);
		// Tier 4 and any tier above 7 keep code A; tiers 5, 6 and 7 become S, R and L.
		string tierCode = "A";
		if (equipmentData.itemTier == 5)
		{
			tierCode = "S";
		}
		if (equipmentData.itemTier == 6)
		{
			tierCode = "R";
		}
		if (equipmentData.itemTier == 7)
		{
			tierCode = "L";
		}
		// Example: model wp_blade(Clone), tier 6, enchant 8 gives fx_wp_blade_w_R under
		// Effect/_Enchant/wp_blade, then fx_wp_blade_w_R_1 on the sub bone. It also spawns
		// fx_wp_blade_w_aura_R8 and its _1 variant, and fx_wp_blade_w_R_wing and its _1 variant.
		string path = $"Effect/_Enchant/{modelName}/fx_{modelName}_w_{tierCode}";
		// Each spawn callback moves the effect onto the model's layer and resets its local scale
		// to one.
		G_GameInfo.SpawnEffect(path, 1f, propTransform, propTransform, delegate(Transform tr)
		{
			NGUITools.SetLayer(tr.gameObject, Model.layer);
			tr.localScale = Vector3.one;
		});
		if (subPropTransform != null)
		{
			// The sub bone uses the same path with _1 appended. Later blocks rebuild the path from
			// scratch, so the suffix never accumulates.
			path = $"{path}_1";
			G_GameInfo.SpawnEffect(path, 1f, subPropTransform, subPropTransform, delegate(Transform tr)
			{
				NGUITools.SetLayer(tr.gameObject, Model.layer);
				tr.localScale = Vector3.one;
			});
		}
		// Aura effects appear only at enchant 8 or 9, and the level is part of the file name.
		if (EnchentCount > 7)
		{
			path = $"Effect/_Enchant/{modelName}/fx_{modelName}_w_aura_{tierCode}{EnchentCount}";
			G_GameInfo.SpawnEffect(path, 1f, propTransform, propTransform, delegate(Transform tr)
			{
				NGUITools.SetLayer(tr.gameObject, Model.layer);
				tr.localScale = Vector3.one;
			});
			if (subPropTransform != null)
			{
				path = $"{path}_1";
				G_GameInfo.SpawnEffect(path, 1f, subPropTransform, subPropTransform, delegate(Transform tr)
				{
					NGUITools.SetLayer(tr.gameObject, Model.layer);
					tr.localScale = Vector3.one;
				});
			}
		}
		// Tier 6 and above also get the wing effect, which covers codes R and L and the A code
		// used for tiers above 7.
		if (equipmentData.itemTier >= 6)
		{
			path = $"Effect/_Enchant/{modelName}/fx_{modelName}_w_{tierCode}_wing";
			G_GameInfo.SpawnEffect(path, 1f, propTransform, propTransform, delegate(Transform tr)
			{
				NGUITools.SetLayer(tr.gameObject, Model.layer);
				tr.localScale = Vector3.one;
			});
			if (subPropTransform != null)
			{
				path = $"{path}_1";
				G_GameInfo.SpawnEffect(path, 1f, subPropTransform, subPropTransform, delegate(Transform tr)
				{
					NGUITools.SetLayer(tr.gameObject, Model.layer);
					tr.localScale = Vector3.one;
				});
			}
		}
	}

	/// <summary>
	/// Instantiates goPref under goParent with NGUITools.AddChild and optionally renames it. When
	/// the parent would otherwise draw on top or at the same depth, it pushes the new subtree's
	/// depths above the parent. Returns the requested component from the new root, which Unity
	/// reports as null when it is absent.
	/// </summary>
	public static T CreateChildObject<T>(GameObject goParent, GameObject goPref, string strName = null)
	{
		GameObject gameObject = null;
		UIWidget[] childWidgets = null;
		UIWidget parentWidget = null;
		UIWidget childWidget = null;
		UIPanel[] childPanels = null;
		UIPanel parentPanel = null;
		UIPanel childPanel = null;
		gameObject = NGUITools.AddChild(goParent, goPref);
		if (!string.IsNullOrEmpty(strName))
		{
			gameObject.name = strName;
		}
		parentWidget = goParent.GetComponent<UIWidget>();
		childWidget = gameObject.GetComponent<UIWidget>();
		parentPanel = goParent.GetComponent<UIPanel>();
		childPanel = gameObject.GetComponent<UIPanel>();
		// Depth is only adjusted when both the parent and the new root carry a widget or a panel;
		// components further down do not count in the comparison.
		if (parentWidget != null || parentPanel != null)
		{
			if (childWidget != null || childPanel != null)
			{
				// Each side's depth is the larger of its widget and panel depth, starting from 0,
				// so an object with only a negative-depth panel counts as 0.
				int parentDepth = 0;
				int childDepth = 0;
				if (parentWidget != null)
				{
					parentDepth = parentWidget.depth;
				}
				if (parentPanel != null && parentPanel.depth > parentDepth)
				{
					parentDepth = parentPanel.depth;
				}
				if (childWidget != null)
				{
					childDepth = childWidget.depth;
				}
				if (childPanel != null && childPanel.depth > childDepth)
				{
					childDepth = childPanel.depth;
				}
				// Every widget and panel under the new object, inactive ones included, is shifted
				// by parentDepth + 1, which keeps their order relative to each other. Example:
				// with parent depth 5, a child root at 2 and a nested label at 3 become 8 and 9.
				if (parentDepth >= childDepth)
				{
					childWidgets = gameObject.GetComponentsInChildren<UIWidget>(true);
					for (int i = 0; i < childWidgets.Length; i++)
					{
						childWidgets[i].depth = childWidgets[i].depth + parentDepth + 1;
					}
					childPanels = gameObject.GetComponentsInChildren<UIPanel>(true);
					for (int j = 0; j < childPanels.Length; j++)
					{
						childPanels[j].depth = childPanels[j].depth + parentDepth + 1;
					}
				}
			}
		}
		return gameObject.GetComponent<T>();
	}

	/// <summary>
	/// Enables or disables the main camera and the minimap camera together. Camera.main, which
	/// finds the camera tagged MainCamera, is only queried when the cache is empty or its camera
	/// was destroyed.
	/// </summary>
	public static void SetCameraActive(bool active)
	{
		if (MainCamera == null)
		{
			MainCamera = Camera.main;
		}
		if (MainCamera != null)
		{
			MainCamera.enabled = active;
		}
		if (Immortal<MinimapCamera>.instance._Camera != null)
		{
			Immortal<MinimapCamera>.instance._Camera.enabled = active;
		}
	}

	public static DateTime GetDate(string strDate)
	{
		DateTime result = DateTime.Now;
		if (DateTime.TryParse(strDate, out result))
		{
		}
		return result;
	}

	/// <summary>
	/// Formats a duration with at most two units: the largest nonzero unit among days, hours,
	/// minutes and seconds, plus the next smaller unit when nonzero, all through locale format
	/// strings. Example: 90061 s (1 day 1 h 1 min 1 s) fills the day/hour format with 1 and 01.
	/// 3725 s gives hours 01 with minutes 02, 120 s gives minutes only, and 45 s gives seconds
	/// only.
	/// </summary>
	public static string GetTotalSecToString(double dTotalSec, bool useMinString = true)
	{
		LowDataMgr instance = Immortal<LowDataMgr>.instance;
		string result = string.Empty;
		// The fraction is truncated toward zero. Negative totals leave every count and remainder
		// non-positive and end in the fallback at the bottom.
		long totalSec = (long)dTotalSec;
		long totalMin = totalSec / 60;
		long totalHour = totalMin / 60;
		long totalDay = totalHour / 24;
		if (totalDay > 0)
		{
			result = string.Format(instance.GetLocale(100234u).title, totalDay.ToString());
		}
		// Once days are set the method returns, so minutes and seconds never appear next to days.
		if (!string.IsNullOrEmpty(result))
		{
			if (totalHour % 24 > 0)
			{
				result = string.Format(instance.GetLocale(100057u).title, result, (totalHour % 24).ToString("00"));
			}
			return result;
		}
		if (totalHour % 24 > 0)
		{
			result = string.Format(instance.GetLocale(100235u).title, (totalHour % 24).ToString("00"));
		}
		if (!string.IsNullOrEmpty(result))
		{
			if (totalMin % 60 > 0)
			{
				result = string.Format(instance.GetLocale(100058u).title, result, (totalMin % 60).ToString("00"));
			}
			return result;
		}
		if (totalMin % 60 > 0)
		{
			result = string.Format(instance.GetLocale(100232u).title, (totalMin % 60).ToString());
		}
		if (!string.IsNullOrEmpty(result))
		{
			if (totalSec % 60 > 0)
			{
				result = string.Format(instance.GetLocale(100059u).title, result, (totalSec % 60).ToString("00"));
			}
		}
		else if (totalSec % 60 > 0)
		{
			result = string.Format(instance.GetLocale(100062u).title, (totalSec % 60).ToString());
		}
		// For a total of zero, useMinString picks a fixed locale string; otherwise the seconds
		// format is filled with the total, which is 0.
		if (string.IsNullOrEmpty(result))
		{
			if (useMinString)
			{
				result = instance.GetLocale(100063u).title;
			}
			else
			{
				result = string.Format(instance.GetLocale(100062u).title, totalSec.ToString());
			}
		}
		return result;
	}

	/// <summary>
	/// Each set bit excludes a category: the method returns false as soon as the item falls into
	/// any excluded one. Paired bits are opposites, so setting both of a pair excludes everything.
	/// Example: 1 | 8 = 9 keeps only unequipped weapons.
	/// </summary>
	public static bool CheckInventoryFilterItem(int nFilter, NetData.EquipItemData equipInfo, uint nItemId = 0u, eEquipSlotType slotType = eEquipSlotType.Max)
	{
		// filter1 : 장착/ 미장착
		if ((nFilter & 1) != 0 && equipInfo.eSlot != 0) {
			// Bit 1 drops equipped items (eSlot nonzero) and bit 2 drops unequipped ones.
			return false;
		}
		if ((nFilter & 2) != 0 && equipInfo.eSlot == 0) {
			return false;
		}

		eEquipSlotType tempType = eEquipSlotType.Max;
		// The equipment table's item group is read as a slot type and mapped by UIMgr.EquipGroup
		// to the weapon, armor or accessory group that bits 4 to 128 test.
		tempType = (eEquipSlotType)equipInfo.EquipmenTable.itemGroup;
		eEquipGroupType equipGroup = UIMgr.EquipGroup(tempType);

		if ((nFilter & 4) != 0 && equipGroup == eEquipGroupType.Weapon) {
			return false;
		}
		if ((nFilter & 8) != 0 && equipGroup != eEquipGroupType.Weapon) {
			return false;
		}
		if ((nFilter & 16) != 0 && equipGroup == eEquipGroupType.Armor) {
			return false;
		}
		if ((nFilter & 32) != 0 && equipGroup != eEquipGroupType.Armor) {
			return false;
		}
		if ((nFilter & 64) != 0 && equipGroup == eEquipGroupType.Accessories) {
			return false;
		}
		if ((nFilter & 128) != 0 && equipGroup != eEquipGroupType.Accessories) {
			return false;
		}

		// Bits 1024 and 2048 compare the item's slot with slotType; with the default Max, any item
		// whose group is not Max fails the 2048 test.
		if ((nFilter & 1024) != 0 && tempType == slotType) {
			return false;
		}
		if ((nFilter & 2048) != 0 && tempType != slotType) {
			return false;
		}

		// filter3 : 매칭
		if ((nFilter & 4096) != 0 && ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)equipInfo.EquipmenTable.classType, true))
		{
			return false;
		}
		if ((nFilter & 8192) != 0 && !ClassTypeCheck((eUnitClassType)Immortal<NetData>.instance.MainUnit.nCid, (eUnitClassType)equipInfo.EquipmenTable.classType, true))
		{
			return false;
		}

		// filter4 : 창고
		if ((nFilter & 16384) != 0 && equipInfo.isStorage)
		{
			return false;
		}
		if ((nFilter & 32768) != 0 && !equipInfo.isStorage)
		{
			return false;
		}
		// filter9 : 메인표시아이템
		if ((nFilter & 8388608) != 0 && equipInfo.nItemId != nItemId)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Items of tier 1 or 2 count as obtained without a lookup. Other ids are searched linearly in
	/// NetData's obtained-equipment list, so an id with no table row can still return true if it is
	/// listed.
	/// </summary>
	public static bool IsGetEquipId(uint id)
	{
		ItemLowData.EquipmentInfo equipmentData = Immortal<LowDataMgr>.instance.GetEquipmentData(id);
		if (equipmentData != null && (equipmentData.itemTier == 1 || equipmentData.itemTier == 2))
		{
			return true;
		}
		for (int i = 0; i < Immortal<NetData>.instance.ListGetEquipId.Count; i++)
		{
			if (Immortal<NetData>.instance.ListGetEquipId[i] == id)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same exclude-on-bit rule as the equipment overload, on bits from 65536 upward that the
	/// equipment overload never tests; 8388608 is the one bit both use, for the item-id match.
	/// </summary>
	public static bool CheckInventoryFilterItem(int nFilter, NetData.ItemData ItemInfo, uint nItemId = 0u)
	{
		if ((nFilter & 65536) != 0 && ItemInfo.nCount <= 0)
		{
			return false;
		}
		if ((nFilter & 131072) != 0 && ItemInfo.nStorageCnt <= 0)
		{
			return false;
		}
		if ((nFilter & 262144) != 0 && ItemInfo.ItemTable.itemType == 1)
		{
			return false;
		}
		if ((nFilter & 524288) != 0 && ItemInfo.ItemTable.sellValue <= 0)
		{
			return false;
		}
		// Bit 1048576 drops items of type 4 with group 4. Bit 2097152 keeps only type 4 items
		// whose group is 4 or 1.
		if ((nFilter & 1048576) != 0 && ItemInfo.ItemTable.itemType == 4 && ItemInfo.ItemTable.itemGroup == 4)
		{
			return false;
		}
		if ((nFilter & 2097152) != 0 && (ItemInfo.ItemTable.itemType != 4 || (ItemInfo.ItemTable.itemGroup != 4 && ItemInfo.ItemTable.itemGroup != 1)))
		{
			return false;
		}
		if ((nFilter & 4194304) != 0 && ItemInfo.ItemTable.quickFlag == 0)
		{
			return false;
		}
		if ((nFilter & 8388608) != 0 && ItemInfo.nItemId != nItemId)
		{
			return false;
		}
		// Bits 16777216 and 33554432 drop, respectively keep, items of type 7.
		if ((nFilter & 16777216) != 0 && ItemInfo.ItemTable.itemType == 7)
		{
			return false;
		}
		if ((nFilter & 33554432) != 0 && ItemInfo.ItemTable.itemType != 7)
		{
			return false;
		}
		return true;
	}

	public static bool IsStoreItemTimeCheck(StoreLowData.DataInfo data)
	{
		// Store rows are checked by their start and end date strings through IsUseDateCheck.
		return IsUseDateCheck(data.sDate, data.eDate);
	}

	/// <summary>
	/// The pair "0" and "0" means no time limit and returns true at once. Otherwise both strings
	/// are parsed with DateTime.Parse under the current culture, which throws on text it cannot
	/// read. The result is true only while the local time is strictly after the start and strictly
	/// before the end.
	/// </summary>
	public static bool IsUseDateCheck(string sDate, string eDate)
	{
		if (sDate == "0" && eDate == "0")
		{
			return true;
		}
		DateTime now = DateTime.Now;
		DateTime startDate = DateTime.Parse(sDate);
		DateTime endDate = DateTime.Parse(eDate);
		TimeSpan timeSpan = endDate - now;
		if (timeSpan.TotalSeconds > 0.0)
		{
			timeSpan = now - startDate;
			if (timeSpan.TotalSeconds > 0.0)
			{
				return true;
			}
		}
		return false;
	}

	public static string ElementAttrString(short _Attr)
	{
		uint id = 0u;
		// Attribute 1 selects locale 7001102; every other value, including 0 and negatives,
		// selects 7001101.
		switch (_Attr)
		{
		default:
			id = 7001101u;
			break;
		case 1:
			id = 7001102u;
			break;
		}
		return Immortal<LowDataMgr>.instance.GetLocale(id).title;
	}

	/// <summary>
	/// Builds 38 slots indexed by AbilityType ordinal by reading, through reflection, the field on
	/// table named after each ability; values of zero or less are skipped. Slots 35 and 36 count
	/// only when isBless is set, and are then added into slots 28 and 29, so their own slots stay
	/// 0. An ordinal with no enum member becomes a digit string that matches no field and reads as
	/// 0.
	/// </summary>
	public static float[] GetEquipmentStatus(object table, bool isBless = false)
	{
		float[] array = new float[38];
		for (int i = 0; i < array.Length; i++)
		{
			float equipmentValue = GetEquipmentValue(((AbilityType)i).ToString(), table);
			if (!(equipmentValue <= 0f))
			{
				if (i == 35 || i == 36)
				{
					if (!isBless)
					{
						continue;
					}
					if (i == 35)
					{
						array[28] += equipmentValue;
					}
					else if (i == 36)
					{
						array[29] += equipmentValue;
					}
				}
				else
				{
					array[i] += equipmentValue;
				}
			}
		}
		return array;
	}

	/// <summary>
	/// Looks up a public or non-public instance field by exact name; a missing field yields 0. The
	/// field must hold a float, because the unboxing cast throws for any other stored type.
	/// </summary>
	public static float GetEquipmentValue(string key, object objData)
	{
		global::System.Reflection.FieldInfo field = objData.GetType().GetField(key, global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
		float result = 0f;
		if (field != null)
		{
			result = (float)field.GetValue(objData);
		}
		return result;
	}

	/// <summary>
	/// Same 38 ability slots as GetEquipmentStatus, but values come from the enchant table's own
	/// GetEquipmentValue. They are assigned rather than summed, with no bless folding; a null table
	/// gives all zeros.
	/// </summary>
	public static float[] GetEnchantStatus(ItemLowData.EnchantInfo table)
	{
		float[] array = new float[38];
		if (table == null)
		{
			return array;
		}
		for (int i = 0; i < array.Length; i++)
		{
			float equipmentValue = table.GetEquipmentValue(((AbilityType)i).ToString());
			if (equipmentValue > 0f)
			{
				array[i] = equipmentValue;
			}
		}
		return array;
	}

	public static string GetClassName(int nCid)
	{
		// Unknown class ids give an empty string, as in the other per-class lookups below.
		switch ((eUnitClassType)nCid)
		{
		case eUnitClassType.Knight:
			return Immortal<LowDataMgr>.instance.GetLocale(1000u).title;
		case eUnitClassType.Paladin:
			return Immortal<LowDataMgr>.instance.GetLocale(1110u).title;
		case eUnitClassType.SwordMaster:
			return Immortal<LowDataMgr>.instance.GetLocale(1120u).title;
		case eUnitClassType.Archer:
			return Immortal<LowDataMgr>.instance.GetLocale(2000u).title;
		case eUnitClassType.Ranger:
			return Immortal<LowDataMgr>.instance.GetLocale(2110u).title;
		case eUnitClassType.BowMaster:
			return Immortal<LowDataMgr>.instance.GetLocale(2120u).title;
		case eUnitClassType.Magician:
			return Immortal<LowDataMgr>.instance.GetLocale(3000u).title;
		case eUnitClassType.Mage:
			return Immortal<LowDataMgr>.instance.GetLocale(3110u).title;
		case eUnitClassType.Priest:
			return Immortal<LowDataMgr>.instance.GetLocale(3120u).title;
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// Emblem names use a two-digit code per class, 10–12, 20–22 and 30–32 for the three families
	/// in listed order. This helper adds _l, GetClassSymbolName adds _s and GetClassIconInGameName
	/// adds _ingame.
	/// </summary>
	public static string GetClassIconName(int nCid)
	{
		switch ((eUnitClassType)nCid)
		{
		case eUnitClassType.Knight:
			return "class_emblem_10_l";
		case eUnitClassType.Paladin:
			return "class_emblem_11_l";
		case eUnitClassType.SwordMaster:
			return "class_emblem_12_l";
		case eUnitClassType.Archer:
			return "class_emblem_20_l";
		case eUnitClassType.Ranger:
			return "class_emblem_21_l";
		case eUnitClassType.BowMaster:
			return "class_emblem_22_l";
		case eUnitClassType.Magician:
			return "class_emblem_30_l";
		case eUnitClassType.Mage:
			return "class_emblem_31_l";
		case eUnitClassType.Priest:
			return "class_emblem_32_l";
		default:
			return string.Empty;
		}
	}

	public static string GetClassSymbolName(int nCid)
	{
		switch ((eUnitClassType)nCid)
		{
		case eUnitClassType.Knight:
			return "class_emblem_10_s";
		case eUnitClassType.Paladin:
			return "class_emblem_11_s";
		case eUnitClassType.SwordMaster:
			return "class_emblem_12_s";
		case eUnitClassType.Archer:
			return "class_emblem_20_s";
		case eUnitClassType.Ranger:
			return "class_emblem_21_s";
		case eUnitClassType.BowMaster:
			return "class_emblem_22_s";
		case eUnitClassType.Magician:
			return "class_emblem_30_s";
		case eUnitClassType.Mage:
			return "class_emblem_31_s";
		case eUnitClassType.Priest:
			return "class_emblem_32_s";
		default:
			return string.Empty;
		}
	}

	public static string GetClassIconInGameName(int nCid)
	{
		switch ((eUnitClassType)nCid)
		{
		case eUnitClassType.Knight:
			return "class_emblem_10_ingame";
		case eUnitClassType.Paladin:
			return "class_emblem_11_ingame";
		case eUnitClassType.SwordMaster:
			return "class_emblem_12_ingame";
		case eUnitClassType.Archer:
			return "class_emblem_20_ingame";
		case eUnitClassType.Ranger:
			return "class_emblem_21_ingame";
		case eUnitClassType.BowMaster:
			return "class_emblem_22_ingame";
		case eUnitClassType.Magician:
			return "class_emblem_30_ingame";
		case eUnitClassType.Mage:
			return "class_emblem_31_ingame";
		case eUnitClassType.Priest:
			return "class_emblem_32_ingame";
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// All three classes of a family share one thumbnail, here and in the two helpers below, so
	/// only the family affects the result.
	/// </summary>
	public static string GetClassThumbnailName(int nCid)
	{
		switch ((eUnitClassType)nCid)
		{
		case eUnitClassType.Knight:
			return "icon_choice_warrior";
		case eUnitClassType.Paladin:
			return "icon_choice_warrior";
		case eUnitClassType.SwordMaster:
			return "icon_choice_warrior";
		case eUnitClassType.Archer:
			return "icon_choice_archer";
		case eUnitClassType.Ranger:
			return "icon_choice_archer";
		case eUnitClassType.BowMaster:
			return "icon_choice_archer";
		case eUnitClassType.Magician:
			return "icon_choice_magician";
		case eUnitClassType.Mage:
			return "icon_choice_magician";
		case eUnitClassType.Priest:
			return "icon_choice_magician";
		default:
			return string.Empty;
		}
	}

	public static string GetClassThumbnailName_Normal(int nCid)
	{
		switch ((eUnitClassType)nCid)
		{
		case eUnitClassType.Knight:
			return "icon_class_swordman_01";
		case eUnitClassType.Paladin:
			return "icon_class_swordman_01";
		case eUnitClassType.SwordMaster:
			return "icon_class_swordman_01";
		case eUnitClassType.Archer:
			return "icon_class_archer_01";
		case eUnitClassType.Ranger:
			return "icon_class_archer_01";
		case eUnitClassType.BowMaster:
			return "icon_class_archer_01";
		case eUnitClassType.Magician:
			return "icon_class_magician_01";
		case eUnitClassType.Mage:
			return "icon_class_magician_01";
		case eUnitClassType.Priest:
			return "icon_class_magician_01";
		default:
			return string.Empty;
		}
	}

	public static string GetClassBGSprName(int nCid)
	{
		switch ((eUnitClassType)nCid)
		{
		case eUnitClassType.Knight:
			return "knight_stat_bg";
		case eUnitClassType.Paladin:
			return "knight_stat_bg";
		case eUnitClassType.SwordMaster:
			return "knight_stat_bg";
		case eUnitClassType.Archer:
			return "archer_stat_bg";
		case eUnitClassType.Ranger:
			return "archer_stat_bg";
		case eUnitClassType.BowMaster:
			return "archer_stat_bg";
		case eUnitClassType.Magician:
			return "magician_stat_bg";
		case eUnitClassType.Mage:
			return "magician_stat_bg";
		case eUnitClassType.Priest:
			return "magician_stat_bg";
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// CASH and any unlisted cost type fall to the default and show the gold icon.
	/// </summary>
	public static string GetCostTypeIcon(eCostType eType)
	{
		string empty = string.Empty;
		switch (eType)
		{
		default:
			empty = "icon_goods_gold";
			break;
		case eCostType.GOLD:
			empty = "icon_goods_gold";
			break;
		case eCostType.RUBY:
			empty = "icon_goods_ruby";
			break;
		case eCostType.DIA:
			empty = "icon_goods_diamond";
			break;
		case eCostType.MITHRIL:
			empty = "icon_goods_mithril";
			break;
		case eCostType.ACHIEVEMENT:
			empty = "icon_goods_archiev";
			break;
		case eCostType.HONOR:
			empty = "icon_goods_honor";
			break;
		case eCostType.HOLYWATER:
			empty = "icon_goods_holywater";
			break;
		case eCostType.KINGDOMSCOIN:
			empty = "icon_goods_kingstoken";
			break;
		case eCostType.GUILDCOIN:
			empty = "icon_goods_guildtoken";
			break;
		case eCostType.MILEAGE:
			empty = "icon_goods_mileage";
			break;
		case eCostType.VIPPOINT:
			empty = "icon_goods_viptoken";
			break;
		case eCostType.DARKCOIN:
			empty = "icon_goods_exchange";
			break;
		}
		return empty;
	}

	public static string GetCostValueWithName(eCostType eType, uint value)
	{
		// N0 inserts group separators and no decimals using the current culture, and the localized
		// currency name follows with no space; 1234567 gold prints 1,234,567 then the gold name
		// under an English culture.
		return $"{value:N0}{GetCostTypeName(eType)}";
	}

	/// <summary>
	/// Returns the item id for each currency, and 0 for CASH and unlisted types; GetCostTypeName
	/// and GetCostTypeDesc read the locale rows with these same ids.
	/// </summary>
	public static uint GetCostItemId(eCostType eType)
	{
		switch (eType)
		{
		default:
			return 0u;
		case eCostType.GOLD:
			return 1601001u;
		case eCostType.RUBY:
			return 1601002u;
		case eCostType.DIA:
			return 1601003u;
		case eCostType.MITHRIL:
			return 1601004u;
		case eCostType.ACHIEVEMENT:
			return 1601005u;
		case eCostType.HONOR:
			return 1601006u;
		case eCostType.HOLYWATER:
			return 1601007u;
		case eCostType.KINGDOMSCOIN:
			return 1601008u;
		case eCostType.GUILDCOIN:
			return 1601009u;
		case eCostType.MILEAGE:
			return 1601010u;
		case eCostType.VIPPOINT:
			return 1601011u;
		case eCostType.DARKCOIN:
			return 1601012u;
		}
	}

	/// <summary>
	/// CASH uses a hard-coded string rather than a locale row; unlisted types return an empty
	/// string, and GetCostTypeDesc below follows the same rule.
	/// </summary>
	public static string GetCostTypeName(eCostType eType)
	{
		string empty = string.Empty;
		switch (eType)
		{
		case eCostType.CASH:
			empty = "현금";
			break;
		case eCostType.GOLD:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601001u).title;
			break;
		case eCostType.RUBY:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601002u).title;
			break;
		case eCostType.DIA:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601003u).title;
			break;
		case eCostType.MITHRIL:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601004u).title;
			break;
		case eCostType.ACHIEVEMENT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601005u).title;
			break;
		case eCostType.HONOR:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601006u).title;
			break;
		case eCostType.HOLYWATER:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601007u).title;
			break;
		case eCostType.KINGDOMSCOIN:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601008u).title;
			break;
		case eCostType.GUILDCOIN:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601009u).title;
			break;
		case eCostType.MILEAGE:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601010u).title;
			break;
		case eCostType.VIPPOINT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601011u).title;
			break;
		case eCostType.DARKCOIN:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601012u).title;
			break;
		}
		return empty;
	}

	public static string GetCostTypeDesc(eCostType eType)
	{
		string empty = string.Empty;
		switch (eType)
		{
		case eCostType.CASH:
			empty = "현금은 지갑에서 나오지";
			break;
		case eCostType.GOLD:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601001u).desc;
			break;
		case eCostType.RUBY:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601002u).desc;
			break;
		case eCostType.DIA:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601003u).desc;
			break;
		case eCostType.MITHRIL:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601004u).desc;
			break;
		case eCostType.ACHIEVEMENT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601005u).desc;
			break;
		case eCostType.HONOR:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601006u).desc;
			break;
		case eCostType.HOLYWATER:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601007u).desc;
			break;
		case eCostType.KINGDOMSCOIN:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601008u).desc;
			break;
		case eCostType.GUILDCOIN:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601009u).desc;
			break;
		case eCostType.MILEAGE:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601010u).desc;
			break;
		case eCostType.VIPPOINT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601011u).desc;
			break;
		case eCostType.DARKCOIN:
			empty = Immortal<LowDataMgr>.instance.GetLocale(1601012u).desc;
			break;
		}
		return empty;
	}

	/// <summary>
	/// Compares the player's balance for the currency with the amount needed, and OnlyTicket always
	/// passes. An unlisted type such as CASH keeps the balance at 0, so it passes only when
	/// needAsset is 0. The long balance and uint need are compared as long, so large values do not
	/// wrap.
	/// </summary>
	public static bool IsEnoughAsset(uint needAsset, eCostType costType)
	{
		long asset = 0;
		switch (costType)
		{
		case eCostType.GOLD:
			asset = Immortal<NetData>.instance._AssetData.nGold;
			break;
		case eCostType.RUBY:
			asset = Immortal<NetData>.instance._AssetData.nRuby;
			break;
		case eCostType.DIA:
			asset = Immortal<NetData>.instance._AssetData.nDia;
			break;
		case eCostType.MITHRIL:
			asset = Immortal<NetData>.instance._AssetData.nMithril;
			break;
		case eCostType.ACHIEVEMENT:
			asset = Immortal<NetData>.instance._AssetData.nAchievement;
			break;
		case eCostType.HONOR:
			asset = Immortal<NetData>.instance._AssetData.nHonor;
			break;
		case eCostType.HOLYWATER:
			asset = Immortal<NetData>.instance._AssetData.nHolyWater;
			break;
		case eCostType.KINGDOMSCOIN:
			asset = Immortal<NetData>.instance._AssetData.nKingdomsCoin;
			break;
		case eCostType.GUILDCOIN:
			asset = Immortal<NetData>.instance._AssetData.nGuildCoin;
			break;
		case eCostType.MILEAGE:
			asset = Immortal<NetData>.instance._AssetData.nMileage;
			break;
		case eCostType.VIPPOINT:
			asset = Immortal<NetData>.instance._AssetData.nVipPoint;
			break;
		case eCostType.DARKCOIN:
			asset = Immortal<NetData>.instance._AssetData.nDarkcoin;
			break;
		case eCostType.OnlyTicket:
			return true;
		}
		return asset >= needAsset;
	}

	/// <summary>
	/// Rune stats map to the same locale rows that GetAbilityName uses for the matching ability;
	/// unlisted stats give an empty string.
	/// </summary>
	public static string GetRuneStatusTypeName(eRuneStatusType eType)
	{
		string title = string.Empty;
		switch (eType)
		{
		case eRuneStatusType.attack:
			title = Immortal<LowDataMgr>.instance.GetLocale(36006u).title;
			break;
		case eRuneStatusType.defense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36007u).title;
			break;
		case eRuneStatusType.maxHpUp:
			title = Immortal<LowDataMgr>.instance.GetLocale(36008u).title;
			break;
		case eRuneStatusType.maxMpUp:
			title = Immortal<LowDataMgr>.instance.GetLocale(36009u).title;
			break;
		case eRuneStatusType.magicAttack:
			title = Immortal<LowDataMgr>.instance.GetLocale(36018u).title;
			break;
		case eRuneStatusType.magicDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36019u).title;
			break;
		case eRuneStatusType.hit:
			title = Immortal<LowDataMgr>.instance.GetLocale(36022u).title;
			break;
		case eRuneStatusType.attackAdd:
			title = Immortal<LowDataMgr>.instance.GetLocale(36020u).title;
			break;
		}
		return title;
	}

	/// <summary>
	/// The bless holy attack and defense abilities reuse the plain holy labels, so each pair shows
	/// the same text; abilities not listed give an empty string.
	/// </summary>
	public static string GetAbilityName(AbilityType eAbilityType)
	{
		string title = string.Empty;
		switch (eAbilityType)
		{
		case AbilityType.attack:
			title = Immortal<LowDataMgr>.instance.GetLocale(36006u).title;
			break;
		case AbilityType.defense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36007u).title;
			break;
		case AbilityType.magicAttack:
			title = Immortal<LowDataMgr>.instance.GetLocale(36018u).title;
			break;
		case AbilityType.magicDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36019u).title;
			break;
		case AbilityType.attackAdd:
			title = Immortal<LowDataMgr>.instance.GetLocale(36020u).title;
			break;
		case AbilityType.decDamage:
			title = Immortal<LowDataMgr>.instance.GetLocale(36021u).title;
			break;
		case AbilityType.hit:
			title = Immortal<LowDataMgr>.instance.GetLocale(36022u).title;
			break;
		case AbilityType.addStr:
			title = Immortal<LowDataMgr>.instance.GetLocale(36001u).title;
			break;
		case AbilityType.addDex:
			title = Immortal<LowDataMgr>.instance.GetLocale(36002u).title;
			break;
		case AbilityType.addCon:
			title = Immortal<LowDataMgr>.instance.GetLocale(36005u).title;
			break;
		case AbilityType.addWiz:
			title = Immortal<LowDataMgr>.instance.GetLocale(36004u).title;
			break;
		case AbilityType.addInt:
			title = Immortal<LowDataMgr>.instance.GetLocale(36003u).title;
			break;
		case AbilityType.hpRecover:
			title = Immortal<LowDataMgr>.instance.GetLocale(36012u).title;
			break;
		case AbilityType.maxHpUp:
			title = Immortal<LowDataMgr>.instance.GetLocale(36008u).title;
			break;
		case AbilityType.mpRecover:
			title = Immortal<LowDataMgr>.instance.GetLocale(36023u).title;
			break;
		case AbilityType.maxMpUp:
			title = Immortal<LowDataMgr>.instance.GetLocale(36009u).title;
			break;
		case AbilityType.attackPvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36033u).title;
			break;
		case AbilityType.defensePvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36034u).title;
			break;
		case AbilityType.magicAttackPvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36035u).title;
			break;
		case AbilityType.magicDefensePvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36036u).title;
			break;
		case AbilityType.attackAddPvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36037u).title;
			break;
		case AbilityType.decDamagePvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36038u).title;
			break;
		case AbilityType.hitPvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36039u).title;
			break;
		case AbilityType.maxHpUpPvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36040u).title;
			break;
		case AbilityType.maxMpUpPvP:
			title = Immortal<LowDataMgr>.instance.GetLocale(36041u).title;
			break;
		case AbilityType.addWeight:
			title = Immortal<LowDataMgr>.instance.GetLocale(36032u).title;
			break;
		case AbilityType.potionRecover:
			title = Immortal<LowDataMgr>.instance.GetLocale(36024u).title;
			break;
		case AbilityType.stunResist:
			title = Immortal<LowDataMgr>.instance.GetLocale(36013u).title;
			break;
		case AbilityType.holyAttack:
			title = Immortal<LowDataMgr>.instance.GetLocale(36025u).title;
			break;
		case AbilityType.holyDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36026u).title;
			break;
		case AbilityType.grassDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36027u).title;
			break;
		case AbilityType.poisonDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36028u).title;
			break;
		case AbilityType.waterDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36029u).title;
			break;
		case AbilityType.groundDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36030u).title;
			break;
		case AbilityType.fireDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36031u).title;
			break;
		case AbilityType.blessHolyAttack:
			title = Immortal<LowDataMgr>.instance.GetLocale(36025u).title;
			break;
		case AbilityType.blessHolyDefense:
			title = Immortal<LowDataMgr>.instance.GetLocale(36026u).title;
			break;
		case AbilityType.moveSpd:
			title = Immortal<LowDataMgr>.instance.GetLocale(36015u).title;
			break;
		}
		return title;
	}

	/// <summary>
	/// Up to two decimals with trailing zeros dropped: 12.5 prints 12.5, 3 prints 3 and 1.256
	/// prints 1.26. Only potionRecover gets a percent sign.
	/// </summary>
	public static string GetAbilityValue(AbilityType eAbilityType, float value)
	{
		string empty = string.Empty;
		switch (eAbilityType)
		{
		case AbilityType.potionRecover:
			empty = $"{value:0.##}%";
			break;
		default:
			empty = value.ToString("0.##");
			break;
		}
		return empty;
	}

	public static string GetChampionBridgeRankName(uint nRankId)
	{
		// Locale 70082 is the fallback when the rank id has no bridge row.
		string title = Immortal<LowDataMgr>.instance.GetLocale(70082u).title;
		ContestLowData.BridgeInfo bridgeInfo = Immortal<LowDataMgr>.instance.GetBridgeInfo(nRankId);
		if (bridgeInfo != null)
		{
			title = Immortal<LowDataMgr>.instance.GetLocale(bridgeInfo.gradeName).title;
		}
		return title;
	}

	public static string GetChampionBridgeIconName(uint nRankId)
	{
		string result = string.Empty;
		ContestLowData.BridgeInfo bridgeInfo = Immortal<LowDataMgr>.instance.GetBridgeInfo(nRankId);
		if (bridgeInfo != null)
		{
			result = bridgeInfo.icon;
		}
		return result;
	}

	/// <summary>
	/// Builds the display name for a game mode; the nested ifs act as a switch on the mode. Channel
	/// numbers are shown one-based, so channel 0 prints 1. With isOtherUser set, the infinite,
	/// story, guild and mirror dungeon modes show a fixed locale title instead of reading the
	/// locally selected stage.
	/// </summary>
	public static string getMapName(GAME_MODE _eGameMode, eSTAGEIDX eStageIdx = eSTAGEIDX.NONE, ushort nChannel = 0, bool isOtherUser = false)
	{
		LowDataMgr instance = Immortal<LowDataMgr>.instance;
		string result = string.Empty;
		GAME_MODE gameMode = _eGameMode;
		if (gameMode != GAME_MODE.TOWN)
		{
			if (gameMode != GAME_MODE.SINGLE)
			{
				if (gameMode != GAME_MODE.OPENSTAGE)
				{
					if (gameMode != GAME_MODE.RAID)
					{
						if (gameMode != GAME_MODE.GOLD_DUNGEON)
						{
							if (gameMode != GAME_MODE.INFINITE_DUNGEON)
							{
								if (gameMode != GAME_MODE.ARENA)
								{
									if (gameMode != GAME_MODE.COLOSSEUM)
									{
										if (gameMode != GAME_MODE.ABYSS)
										{
											if (gameMode != GAME_MODE.BLIZZARD_FIELD)
											{
												if (gameMode != GAME_MODE.STORY)
												{
													if (gameMode != GAME_MODE.GUILD_DUNGEON)
													{
														if (gameMode != GAME_MODE.MIRROR_DUNGEON)
														{
															if (gameMode != GAME_MODE.PROLOGUE)
															{
																if (gameMode != GAME_MODE.GUILD_RAID)
                                                                {
                                                                    if (gameMode != GAME_MODE.WORLD_BOSS)
                                                                    {
                                                                        // Any mode not handled above falls to this
                                                                        // hard-coded string.
                                                                        result = "알려지지 않은곳";
                                                                    }
                                                                    else
                                                                    {
                                                                        result = Immortal<LowDataMgr>.instance.GetLocale(7001202u).title;
                                                                    }
																}
                                                                else
                                                                {
                                                                    result = Immortal<LowDataMgr>.instance.GetLocale(7001201u).title;
                                                                }
															}
                                                            else
                                                            {
                                                                result = Immortal<LowDataMgr>.instance.GetLocale(7001901u).title;
                                                            }
														}
														else
														{
															if (!isOtherUser)
															{
																ContentsLowData.IllusionlDungeonInfo illusionDungeonInfo = Immortal<LowDataMgr>.instance.GetIllusionDungeonInfo(MirrorDungeonState.SelectStageIdx);
																result = instance.GetLocale(illusionDungeonInfo.contentsName).title;
															}
															else
															{
																result = Immortal<LowDataMgr>.instance.GetLocale(39005u).title;
															}
														}
													}
													else if (!isOtherUser)
													{
														ContentsLowData.GuildDungeonDataInfo guildDungeonData = Immortal<LowDataMgr>.instance.GetGuildDungeonData(GuildDungeonState.SelectStageIdx);
														// Gate types other than the four listed leave the
														// name empty.
														switch ((eGUILDDUNGEON_TYPE)guildDungeonData.gateType)
														{
														case eGUILDDUNGEON_TYPE.EAST:
															result = Immortal<LowDataMgr>.instance.GetLocale(102002u).title;
															break;
														case eGUILDDUNGEON_TYPE.WEST:
															result = Immortal<LowDataMgr>.instance.GetLocale(102003u).title;
															break;
														case eGUILDDUNGEON_TYPE.SOUTH:
															result = Immortal<LowDataMgr>.instance.GetLocale(102004u).title;
															break;
														case eGUILDDUNGEON_TYPE.NORTH:
															result = Immortal<LowDataMgr>.instance.GetLocale(102005u).title;
															break;
														}
													}
													else
													{
														result = Immortal<LowDataMgr>.instance.GetLocale(39004u).title;
													}
												}
												else if (!isOtherUser)
												{
													StoryLowData.StoryInfoInfo storyInfo = instance.GetStoryInfo(StoryGameState.SelectStoryChapter);
													if (storyInfo != null)
													{
														// The story row's StageName replaces the eStageIdx
														// argument, and a nonzero value is used directly as
														// the locale id. The group and array numbers follow
														// in parentheses, e.g. "Name (3 - 2)".
														eStageIdx = (eSTAGEIDX)storyInfo.StageName;
														if (eStageIdx != 0)
														{
															result = string.Format("{0} ({1} - {2})", instance.GetLocale(storyInfo.StageName).title, storyInfo.Group, storyInfo.Array);
														}
														else
														{
															result = string.Format("{0} ({1} - {2})", instance.GetLocale(instance.GetStageData(storyInfo.StageName).stageName).title, storyInfo.Group, storyInfo.Array);
														}
													}
												}
												else
												{
													result = Immortal<LowDataMgr>.instance.GetLocale(39001u).title;
												}
											}
											else
											{
												result = instance.GetLocale(8005001u).title;
											}
										}
										else
										{
											result = instance.GetLocale(65001u).title;
										}
									}
									else
									{
										result = instance.GetLocale(65002u).title;
									}
								}
								else
								{
									result = instance.GetLocale(8002001u).title;
								}
							}
							else if (!isOtherUser)
							{
								ContentsLowData.InfinityDataInfo infinityData = instance.GetInfinityData(InfiniteDungeonState.SelectStageIdx);
								result = string.Format(instance.GetLocale(70233u).title, infinityData.level);
							}
							else
							{
								result = Immortal<LowDataMgr>.instance.GetLocale(39003u).title;
							}
						}
						else
						{
							result = instance.GetLocale(39002u).title;
						}
					}
					else
					{
						// RAID is a fixed literal, not a locale row.
						result = "RAID";
					}
				}
				else if (eStageIdx != 0)
				{
					// A nonzero stage index takes its name from the stage table; otherwise the
					// name stored on OpenStageGameState is used, both filled into the same channel
					// format.
					result = string.Format(instance.GetLocale(70335u).title, instance.GetLocale(instance.GetStageData((uint)eStageIdx).stageName).title, (nChannel + 1).ToString("N0"));
				}
				else
				{
					result = string.Format(instance.GetLocale(70335u).title, OpenStageGameState.StageName, (nChannel + 1).ToString("N0"));
				}
			}
			else if (eStageIdx != 0)
			{
				// SINGLE shows the stage name followed by locale 70105 in parentheses, with the
				// same nonzero-index rule as OPENSTAGE.
				result = $"{instance.GetLocale(instance.GetStageData((uint)eStageIdx).stageName).title}({instance.GetLocale(70105u).title})";
			}
			else
			{
				result = $"{SingleGameState.StageName}({instance.GetLocale(70105u).title})";
			}
		}
		else
		{
			result = string.Format(instance.GetLocale(70335u).title, instance.GetLocale(70219u).title, (nChannel + 1).ToString("N0"));
		}
		return result;
	}

	/// <summary>
	/// Returns the minimap size for the current mode. Most modes have fixed values, while SINGLE,
	/// OPENSTAGE and STORY resolve a stage index and use the per-stage table. RAID and modes not
	/// listed keep stageIdx at NONE and continue into the stage switch, ending in its default of
	/// 80.
	/// </summary>
	public static int getNowMinimapMaxSize()
	{
		eSTAGEIDX stageIdx = eSTAGEIDX.NONE;
		switch (G_GameInfo.GameMode)
		{
		case GAME_MODE.TOWN:
			return 68;
		case GAME_MODE.SINGLE:
			stageIdx = (eSTAGEIDX)SingleGameState.SelectStageIdx;
			break;
		case GAME_MODE.OPENSTAGE:
			stageIdx = (eSTAGEIDX)OpenStageGameState.SelectStageIdx;
			break;
		case GAME_MODE.RAID:
			break;
		case GAME_MODE.GOLD_DUNGEON:
			return 30;
		case GAME_MODE.INFINITE_DUNGEON:
			return 38;
		case GAME_MODE.ARENA:
			return 36;
		case GAME_MODE.COLOSSEUM:
			return 31;
		case GAME_MODE.ABYSS:
			return 49;
		case GAME_MODE.STORY:
		{
			// A missing story row leaves the stage at NONE.
			StoryLowData.StoryInfoInfo storyInfo = Immortal<LowDataMgr>.instance.GetStoryInfo(StoryGameState.SelectStoryChapter);
			if (storyInfo != null)
			{
				stageIdx = (eSTAGEIDX)storyInfo.StageName;
			}
			break;
		}
		case GAME_MODE.GUILD_DUNGEON:
			return 80;
		case GAME_MODE.MIRROR_DUNGEON:
			return 30;
		case GAME_MODE.PROLOGUE:
			return 63;
		case GAME_MODE.WORLD_BOSS:
			return 50;
		}
		switch (stageIdx)
		{
		case eSTAGEIDX.STAGE_1:
			return 103;
		case eSTAGEIDX.STAGE_2:
			return 125;
		case eSTAGEIDX.STAGE_3:
			return 107;
		case eSTAGEIDX.STAGE_4:
			return 106;
		case eSTAGEIDX.STAGE_5:
			return 107;
		case eSTAGEIDX.STAGE_6:
			return 135;
		case eSTAGEIDX.STAGE_7:
			return 202;
		case eSTAGEIDX.STAGE_8:
			return 202;
		default:
			return 80;
		}
	}

	/// <summary>
	/// Uses the same mode dispatch as getNowMinimapMaxSize; TOWN, RAID, ABYSS and unlisted modes
	/// reach the stage switch with stageIdx still NONE. Stages without a case, such as 1, 2 and 8,
	/// use the default centre (0, 40, 0).
	/// </summary>
	public static Vector3 getNowMinimapCenterPos()
	{
		eSTAGEIDX stageIdx = eSTAGEIDX.NONE;
		switch (G_GameInfo.GameMode)
		{
		case GAME_MODE.TOWN:
			break;
		case GAME_MODE.SINGLE:
			stageIdx = (eSTAGEIDX)SingleGameState.SelectStageIdx;
			break;
		case GAME_MODE.OPENSTAGE:
			stageIdx = (eSTAGEIDX)OpenStageGameState.SelectStageIdx;
			break;
		case GAME_MODE.RAID:
			break;
		case GAME_MODE.GOLD_DUNGEON:
			return new Vector3(-53.44f, 40f, -2.9f);
		case GAME_MODE.INFINITE_DUNGEON:
			return new Vector3(-1.49f, 30f, -0.79f);
		case GAME_MODE.ARENA:
			return new Vector3(0f, 30f, 0f);
		case GAME_MODE.COLOSSEUM:
			return new Vector3(0f, 40f, 0f);
		case GAME_MODE.ABYSS:
			break;
		case GAME_MODE.STORY:
		{
			StoryLowData.StoryInfoInfo storyInfo = Immortal<LowDataMgr>.instance.GetStoryInfo(StoryGameState.SelectStoryChapter);
			if (storyInfo != null)
			{
				stageIdx = (eSTAGEIDX)storyInfo.StageName;
			}
			break;
		}
		case GAME_MODE.GUILD_DUNGEON:
			return new Vector3(-20f, 40f, -9f);
		case GAME_MODE.PROLOGUE:
			return new Vector3(0f, 40f, -44f);
		}
		switch (stageIdx)
		{
		case eSTAGEIDX.STAGE_3:
			return new Vector3(0f, 40f, 10.6f);
		case eSTAGEIDX.STAGE_4:
			return new Vector3(-20.8f, 40f, -17f);
		case eSTAGEIDX.STAGE_5:
			return new Vector3(-32f, 30f, -13.1f);
		case eSTAGEIDX.STAGE_6:
			return new Vector3(8.9f, 30f, 0f);
		case eSTAGEIDX.STAGE_7:
			return new Vector3(-78.6f, 40f, 0f);
		default:
			return Vector3.up * 40f;
		}
	}

	/// <summary>
	/// Maps each known error to a locale row, and a few rows are filled with values. Any unlisted
	/// error falls to a generic row followed by a new line and the enum member name in angle
	/// brackets.
	/// </summary>
	public static string GetNetErrorMessage(darkload_common_info.NetError errorType, params object[] _params)
	{
		string result = string.Empty;
		LowDataMgr instance = Immortal<LowDataMgr>.instance;
		switch (errorType)
		{
		case darkload_common_info.NetError.ERR_SESSION:
			result = instance.GetLocale(78029u).title;
			break;
		case darkload_common_info.NetError.ERR_RECV_PACKET_HEADER:
			result = instance.GetLocale(78030u).title;
			break;
		case darkload_common_info.NetError.ERR_INAPPROPRIATE_FORMAT_PROTOCOL:
			result = instance.GetLocale(78031u).title;
			break;
		case darkload_common_info.NetError.ERR_EXCEEDED_MAX_LIMITE:
			result = instance.GetLocale(78032u).title;
			break;
		case darkload_common_info.NetError.ERR_CLIENT_VERSION:
			result = instance.GetLocale(78033u).title;
			break;
		case darkload_common_info.NetError.ERR_INVALID_PACKET:
			result = instance.GetLocale(78034u).title;
			break;
		case darkload_common_info.NetError.ERR_CONNECT_FAILED:
			result = instance.GetLocale(78035u).title;
			break;
		case darkload_common_info.NetError.ERR_CLIENT_DISCONNECTED:
			result = instance.GetLocale(78036u).title;
			break;
		case darkload_common_info.NetError.ERR_RECV_PACKET:
			result = instance.GetLocale(78037u).title;
			break;
		case darkload_common_info.NetError.ERR_NOT_RECEIVE_RESPONSE:
			result = instance.GetLocale(78038u).title;
			break;
		case darkload_common_info.NetError.ERR_USER_IP_FAILD:
			result = instance.GetLocale(78051u).title;
			break;
		case darkload_common_info.NetError.ERROR_INVALID_INVENTORY_INDEX:
			result = Immortal<LowDataMgr>.instance.GetLocale(70186u).title;
			break;
		case darkload_common_info.NetError.NotPartyMember:
			result = instance.GetLocale(70427u).title;
			break;
		case darkload_common_info.NetError.ERROR_PARTY_DUPLICATE_INVITE:
			result = instance.GetLocale(79012u).title;
			break;
		case darkload_common_info.NetError.ERROR_NOT_QUEST_DAILY:
			result = Immortal<LowDataMgr>.instance.GetLocale(10029u).title;
			break;
		case darkload_common_info.NetError.ERROR_QUEST_NOT_STEP_REWARD:
			result = Immortal<LowDataMgr>.instance.GetLocale(10030u).title;
			break;
		case darkload_common_info.NetError.ERROR_QUEST_NOT_ENOUGH_CHANGETICKET:
			// The format is filled with the scroll quest manager's free and paid counts, in that
			// order.
			result = string.Format(Immortal<LowDataMgr>.instance.GetLocale(10027u).title, Immortal<NetData>.instance._scrollQuestManager.FreeCnt, Immortal<NetData>.instance._scrollQuestManager.PayCnt);
			break;
		case darkload_common_info.NetError.ERROR_QUEST_CANT_PLAY:
			result = Immortal<LowDataMgr>.instance.GetLocale(70468u).title;
			break;
		case darkload_common_info.NetError.PartyFullMember:
			result = Immortal<LowDataMgr>.instance.GetLocale(70423u).title;
			break;
		case darkload_common_info.NetError.ERROR_COUNT_UNIT_ISGROWTH:
			result = Immortal<LowDataMgr>.instance.GetLocale(103026u).title;
			break;
		case darkload_common_info.NetError.ERROR_GUILDCHAT_FAIL_POSITION:
			result = Immortal<LowDataMgr>.instance.GetLocale(60146u).title;
			break;
		case darkload_common_info.NetError.ERROR_GUILDNOTICE_FAIL_POSITION:
			result = Immortal<LowDataMgr>.instance.GetLocale(60138u).title;
			break;
		case darkload_common_info.NetError.ERROR_GUILDEXPEL_FAIL_POSITION:
			result = Immortal<LowDataMgr>.instance.GetLocale(60150u).title;
			break;
		case darkload_common_info.NetError.ERROR_GUILDDIS_FAIL_POSITION:
			result = Immortal<LowDataMgr>.instance.GetLocale(60151u).title;
			break;
		default:
			result = $"{instance.GetLocale(78039u).title}\n<{errorType}>";
			break;
		}
		return result;
	}

	public static string GetMailSender(landario.MailSenderType type)
	{
		// Unlisted sender types give an empty string; GetMailSortName below follows the same rule.
		string empty = string.Empty;
		switch (type)
		{
		case landario.MailSenderType.SenderType_System:
			empty = Immortal<LowDataMgr>.instance.GetLocale(14002u).title;
			break;
		case landario.MailSenderType.SenderType_GM:
			empty = Immortal<LowDataMgr>.instance.GetLocale(14001u).title;
			break;
		case landario.MailSenderType.SenderType_GuildMaster:
			empty = Immortal<LowDataMgr>.instance.GetLocale(14003u).title;
			break;
		case landario.MailSenderType.USER:
			empty = Immortal<LowDataMgr>.instance.GetLocale(14004u).title;
			break;
		default:
			empty = string.Empty;
			break;
		}
		return empty;
	}

	public static string GetMailSortName(MailboxPanel.eMAILSORT eSort)
	{
		string empty = string.Empty;
		switch (eSort)
		{
		case MailboxPanel.eMAILSORT.RECV_TIME:
			empty = Immortal<LowDataMgr>.instance.GetLocale(14011u).title;
			break;
		case MailboxPanel.eMAILSORT.EXFIRE_TIME:
			empty = Immortal<LowDataMgr>.instance.GetLocale(14012u).title;
			break;
		case MailboxPanel.eMAILSORT.LIMIT_TIME:
			empty = Immortal<LowDataMgr>.instance.GetLocale(14013u).title;
			break;
		default:
			empty = string.Empty;
			break;
		}
		return empty;
	}

	public static string GetQuestSubType(byte type)
	{
		// Only sub types 2 to 5 have names; 0, 1 and anything above 5 give an empty string.
		string empty = string.Empty;
		switch (type)
		{
		case 2:
			empty = Immortal<LowDataMgr>.instance.GetLocale(10015u).title;
			break;
		case 3:
			empty = Immortal<LowDataMgr>.instance.GetLocale(10008u).title;
			break;
		case 4:
			empty = Immortal<LowDataMgr>.instance.GetLocale(10009u).title;
			break;
		case 5:
			empty = Immortal<LowDataMgr>.instance.GetLocale(10010u).title;
			break;
		}
		return empty;
	}

	/// <summary>
	/// Shortens a message by its byte count under Encoding.Default, with a 22-byte limit.
	/// Characters are added until the running count reaches 19, one more non-space character is
	/// taken, and ... is appended when the whole message exceeds 22 bytes. Example: the 26-letter
	/// ASCII alphabet keeps its first 20 letters plus ..., and a 10-letter message comes back
	/// unchanged.
	/// </summary>
	public static string ViewText(string msg)
	{
		if (string.IsNullOrEmpty(msg))
		{
			return string.Empty;
		}
		int maxByte = 22;
		int byteCount = 0;
		string text = string.Empty;
		for (int i = 0; i < msg.Length; i++)
		{
			if (maxByte - 3 <= byteCount)
			{
				if (msg[i] != ' ')
				{
					text += msg[i];
					// The byte count is recomputed over the whole text at each step, so multi-byte
					// characters reach the cutoff after fewer characters.
					byteCount = Encoding.Default.GetByteCount(text);
				}
				break;
			}
			text += msg[i];
			byteCount = Encoding.Default.GetByteCount(text);
		}
		if (Encoding.Default.GetByteCount(msg) > maxByte)
		{
			text += "...";
		}
		return text;
	}

	/// <summary>
	/// Decides whether source class eSrcType satisfies destination class eDestType. A NORMAL
	/// destination or an exact match always passes; with compaerPerfect, anything else fails.
	/// Otherwise each value splits into the thousands (group), the hundreds digit (upgrade) and the
	/// last two digits (branch). Example: source 1120 passes against 1000 (destination upgrade 0)
	/// and against 1120, but fails against 1110 (branch 20 vs 10); 2110 fails against 1000 (group 2
	/// vs 1).
	/// </summary>
	public static bool ClassTypeCheck(eUnitClassType eSrcType, eUnitClassType eDestType, bool compaerPerfect = false)
	{
		if (eDestType == eUnitClassType.NORMAL || eSrcType == eDestType)
		{
			return true;
		}
		if (compaerPerfect && eSrcType != eDestType)
		{
			return false;
		}
		int srcValue = (int)eSrcType;
		int destValue = (int)eDestType;
		int srcGroup = srcValue / 1000;
		int destGroup = destValue / 1000;
		int srcUpgrade = srcValue / 100 % 10;
		int destUpgrade = destValue / 100 % 10;
		int srcBranch = srcValue % 100;
		int destBranch = destValue % 100;
		if (srcGroup != destGroup)
		{
			return false;
		}
		if (destUpgrade == 0 || (srcUpgrade >= destUpgrade && srcBranch == destBranch))
		{
			return true;
		}
		return false;
	}

	public static bool ClassTypeCheck(int eSrcType, uint eDestType, bool compaerPerfect = false)
	{
		// The numeric values are cast straight to eUnitClassType without range checks.
		return ClassTypeCheck((eUnitClassType)eSrcType, (eUnitClassType)eDestType, compaerPerfect);
	}

	/// <summary>
	/// Passes if any entry in the JSON array accepts the source, and an empty array returns false.
	/// Each entry is parsed with uint.Parse, which throws on text that is not an unsigned number.
	/// </summary>
	public static bool ClassTypeCheck(int eSrcType, JsonCustomData jsonDestTypeArray, bool compaerPerfect = false)
	{
		for (int i = 0; i < jsonDestTypeArray.Count; i++)
		{
			if (ClassTypeCheck((eUnitClassType)eSrcType, (eUnitClassType)uint.Parse(jsonDestTypeArray[i]), compaerPerfect))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Enum-source version of the overload above, with the same any-match and parse rules.
	/// </summary>
	public static bool ClassTypeCheck(eUnitClassType eSrcType, JsonCustomData jsonDestTypeArray, bool compaerPerfect = false)
	{
		for (int i = 0; i < jsonDestTypeArray.Count; i++)
		{
			if (ClassTypeCheck(eSrcType, (eUnitClassType)uint.Parse(jsonDestTypeArray[i]), compaerPerfect))
			{
				return true;
			}
		}
		return false;
	}

	public static int CheckClassUpgradeValue(int nClassType)
	{
		return CheckClassUpgradeValue((eUnitClassType)nClassType);
	}

	/// <summary>
	/// Returns the hundreds digit of the class value, e.g. 2110 gives 1 and 3000 gives 0.
	/// </summary>
	public static int CheckClassUpgradeValue(eUnitClassType eType)
	{
		int classValue = (int)eType;
		int result = classValue / 100 % 10;
		return result;
	}

	public static string GetProductionGradeIcon(byte tier)
	{
		return $"grade_{tier}";
	}

	/// <summary>
	/// Treats timestamp as whole seconds after the Unix epoch and returns that wall-clock time with
	/// Kind Unspecified. No time-zone conversion is applied, so 86400 gives midnight one day after
	/// the epoch.
	/// </summary>
	public static DateTime UnixTimestampToDateTime(ulong timestamp)
	{
		DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		return dateTime.AddSeconds(timestamp);
	}

	/// <summary>
	/// Sets alpha on labels and sprites on tr and below it. GetComponentsInChildren without
	/// arguments skips inactive objects, and other widget types keep their alpha.
	/// </summary>
	public static void SetAlpha(Transform tr, float fAlpha)
	{
		if (tr == null)
		{
			return;
		}
		UILabel[] labels = tr.GetComponentsInChildren<UILabel>();
		if (labels != null)
		{
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].alpha = fAlpha;
			}
		}
		UISprite[] sprites = tr.GetComponentsInChildren<UISprite>();
		if (sprites != null)
		{
			for (int j = 0; j < sprites.Length; j++)
			{
				sprites[j].alpha = fAlpha;
			}
		}
	}

	/// <summary>
	/// Puts tr and every child under it on layer.
	/// </summary>
	public static void SetChildLayer(Transform tr, int layer)
	{
		tr.gameObject.layer = layer;
		// Enumerating a Transform yields all direct children, inactive ones too, and the recursion
		// goes as deep as the hierarchy.
		foreach (Transform child in tr)
		{
			SetChildLayer(child, layer);
		}
	}

	/// <summary>
	/// Takes the player to where the short currency is earned (the table's first quick move).
	/// </summary>
	public static void ShortageToMove(eCostType costType)
	{
		GoodsInfoLowData.NeedGoodSQuickInfo info = Immortal<LowDataMgr>.instance.GetLackGoodsInfo(costType);
		// Nothing happens when the currency has no entry or its first quick-move list is missing.
		if (info != null && info.quickMove1 != null && info.quickMove1.list != null)
		{
			Immortal<UIMgr>.instance.QuickMove(info.quickMove1.list);
		}
	}

	/// <summary>
	/// Unlisted status types return the hard-coded fallback string; listed ones fill StatusValue
	/// into their locale format with default float formatting.
	/// </summary>
	public static string GetStatusStr(uint StatusType, float StatusValue)
	{
		string empty = "없음";
		switch (StatusType)
		{
		case 6u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100008u).title, StatusValue);
			break;
		case 7u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100010u).title, StatusValue);
			break;
		case 8u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100007u).title, StatusValue);
			break;
		case 9u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100009u).title, StatusValue);
			break;
		case 10u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100011u).title, StatusValue);
			break;
		case 11u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100002u).title, StatusValue);
			break;
		case 12u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100004u).title, StatusValue);
			break;
		case 13u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100006u).title, StatusValue);
			break;
		case 17u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100003u).title, StatusValue);
			break;
		case 18u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100005u).title, StatusValue);
			break;
		case 21u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100021u).title, StatusValue);
			break;
		case 23u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100022u).title, StatusValue);
			break;
		case 24u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100023u).title, StatusValue);
			break;
		case 26u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100024u).title, StatusValue);
			break;
		case 27u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100025u).title, StatusValue);
			break;
		case 34u:
			empty = string.Format(Immortal<LowDataMgr>.instance.GetLocale(8100026u).title, StatusValue);
			break;
		}
		return empty;
	}

	public static string GetGuildPositionName(landario.GuildPositionType ePosition)
	{
		// NotMember uses a hard-coded string rather than a locale row; unlisted positions give an
		// empty string.
		string empty = string.Empty;
		switch (ePosition)
		{
		case landario.GuildPositionType.NotMember:
			empty = "탈퇴한 길드원";
			break;
		case landario.GuildPositionType.GeneralMember:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100060u).title;
			break;
		case landario.GuildPositionType.EliteMember:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100056u).title;
			break;
		case (landario.GuildPositionType)6: // MANAGER: no such rank in landario.GuildPositionType
			empty = Immortal<LowDataMgr>.instance.GetLocale(100055u).title;
			break;
		case landario.GuildPositionType.SecondMaster:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100054u).title;
			break;
		case landario.GuildPositionType.Master:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100053u).title;
			break;
		default:
			empty = string.Empty;
			break;
		}
		return empty;
	}

	public static string GetGuildAlignName(eGUILD_ALIGN eAlign)
	{
		// RAIDDAMAGE uses a hard-coded string; unlisted values give an empty string.
		string empty = string.Empty;
		switch (eAlign)
		{
		case eGUILD_ALIGN.CONNECT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100028u).title;
			break;
		case eGUILD_ALIGN.POSITION:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100029u).title;
			break;
		case eGUILD_ALIGN.WEEKPOINT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100087u).title;
			break;
		case eGUILD_ALIGN.TOTALPOINT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100260u).title;
			break;
		case eGUILD_ALIGN.LEVEL:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100030u).title;
			break;
		case eGUILD_ALIGN.LASTTIME:
			empty = Immortal<LowDataMgr>.instance.GetLocale(100036u).title;
			break;
		case eGUILD_ALIGN.RAIDDAMAGE:
			empty = "대미지 기여도";
			break;
		default:
			empty = string.Empty;
			break;
		}
		return empty;
	}

	public static string GetGuildMemberPowerTitle(eGUILD_MEMBERPOWER_CATEGORY eCategory)
	{
		// Each member-power category maps to one locale title; unlisted categories give an empty
		// string.
		string empty = string.Empty;
		switch (eCategory)
		{
		case eGUILD_MEMBERPOWER_CATEGORY.GUILD_LEVELUP:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103006u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.ATTEND:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103007u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.DONATION:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103008u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.BUFF_BUY:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103010u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.BUFF_LEVELUP:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103011u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.RECV_ACHIEVEREWARD:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103012u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.GUILD_SHOP:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103013u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.GUILD_NOTICE_EDIT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103014u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.BOARD_READ:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103015u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.BOARD_WRITE:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103016u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.MEMBER_JOINACCEPT:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103017u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.GUILD_JOINCONDITIONCHANGE:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103018u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.GUILD_EMBLEMCHANGE:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103009u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.MEMBER_POSITIONCHANGE:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103019u).title;
			break;
		case eGUILD_MEMBERPOWER_CATEGORY.MEMBER_VOTE:
			empty = Immortal<LowDataMgr>.instance.GetLocale(103020u).title;
			break;
		default:
			empty = string.Empty;
			break;
		}
		return empty;
	}

	/// <summary>
	/// Applies the blend setup of Unity's Standard shader. _Mode records the mode, _SrcBlend and
	/// _DstBlend take UnityEngine.Rendering.BlendMode values (0 Zero, 1 One, 5 SrcAlpha, 10
	/// OneMinusSrcAlpha), and _ZWrite toggles depth writes. The keywords select the matching shader
	/// variant.
	/// </summary>
	public static void ChangeShaderRenderType(Material material, BlendMode BlendMode)
	{
		material.SetFloat("_Mode", (float)BlendMode);
		switch (BlendMode)
		{
		case BlendMode.Opaque:
			material.SetInt("_SrcBlend", 1);
			material.SetInt("_DstBlend", 0);
			material.SetInt("_ZWrite", 1);
			material.DisableKeyword("_ALPHATEST_ON");
			material.DisableKeyword("_ALPHABLEND_ON");
			material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
			// A render queue of -1 makes the material use its shader's own queue.
			material.renderQueue = -1;
			break;
		case BlendMode.Cutout:
			material.SetInt("_SrcBlend", 1);
			material.SetInt("_DstBlend", 0);
			material.SetInt("_ZWrite", 1);
			material.EnableKeyword("_ALPHATEST_ON");
			material.DisableKeyword("_ALPHABLEND_ON");
			material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
			// 2450 is Unity's AlphaTest queue, so cutout geometry draws after opaque geometry.
			material.renderQueue = 2450;
			break;
		case BlendMode.Fade:
			// Fade is classic alpha blending, SrcAlpha with OneMinusSrcAlpha, with depth writes
			// off and the Transparent queue 3000.
			material.SetInt("_SrcBlend", 5);
			material.SetInt("_DstBlend", 10);
			material.SetInt("_ZWrite", 0);
			material.DisableKeyword("_ALPHATEST_ON");
			material.EnableKeyword("_ALPHABLEND_ON");
			material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
			material.renderQueue = 3000;
			break;
		case BlendMode.Transparent:
			// Transparent uses premultiplied alpha: One with OneMinusSrcAlpha, plus the
			// premultiply keyword.
			material.SetInt("_SrcBlend", 1);
			material.SetInt("_DstBlend", 10);
			material.SetInt("_ZWrite", 0);
			material.DisableKeyword("_ALPHATEST_ON");
			material.DisableKeyword("_ALPHABLEND_ON");
			material.EnableKeyword("_ALPHAPREMULTIPLY_ON");
			material.renderQueue = 3000;
			break;
		}
	}

	/// <summary>
	/// true switches to the UI character environment lighting and turns off each active object
	/// tagged MainDirLight; false restores the environment and turns those lights back on.
	/// FindGameObjectsWithTag returns only active objects and throws if the tag is not defined.
	/// </summary>
	public static void setLighting(bool isEnable = true)
	{
		if (isEnable)
		{
			EnvironmentLighting.setUICharEnvironment();
		}
		else
		{
			EnvironmentLighting.restoreEnvironment();
		}
		GameObject[] array = GameObject.FindGameObjectsWithTag("MainDirLight");
		if (array != null)
		{
			for (int i = 0; i < array.Length; i++)
			{
				array[i].GetComponent<Light>().enabled = !isEnable;
			}
		}
	}

	public static bool strCheck_SC(string strSrc)
	{
		// True when the text contains any character other than ASCII letters, digits and
		// precomposed Hangul syllables, e.g. "abc!" and "a b" are true and "abc12" is false. An
		// empty string gives false, and null makes Regex.IsMatch throw.
		string pattern = "[^a-zA-Z가-힣0-9]";
		return global::System.Text.RegularExpressions.Regex.IsMatch(strSrc, pattern);
	}

    public static bool StrCheck_Empty(string strSrc)
    {
        // Only the ordinary space counts; tabs and other whitespace do not.
        return strSrc.Contains(" ");
    }

	/// <summary>
	/// Inclusive bounds on the UTF-16 length: with 2 and 8, "a" fails and "abcdefgh" passes.
	/// </summary>
	public static bool StrCheck_CharCnt(string strSrc, uint nMin, uint nMax)
	{
		if ((long)nMin > strSrc.Length)
		{
			return false;
		}
		if ((long)nMax < strSrc.Length)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same inclusive check on the Encoding.Default byte count, which can differ from the character
	/// count for non-ASCII text; both values are logged on every call.
	/// </summary>
	public static bool StrCheck_CharByte(string strSrc, uint nMinByte, uint nMaxByte)
	{
		int byteCount = Encoding.Default.GetByteCount(strSrc);
		Debug.Log("Byte : " + byteCount);
		Debug.Log("Length : " + strSrc.Length);
		if ((long)nMinByte > byteCount)
		{
			return false;
		}
		if ((long)nMaxByte < byteCount)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns the first nickname ban word, lowercased, that appears anywhere in the trimmed and
	/// lowercased input, or an empty string when none does. When several match, the dictionary's
	/// enumeration order decides which one is returned.
	/// </summary>
	public static string StrCheck_Ban(string strSrc)
	{
		string text = strSrc.ToLower().Trim();
		global::System.Collections.Generic.Dictionary<uint, BanWomimeVik.NickFilterInfo> nickFilterDic = Immortal<LowDataMgr>.instance.GetNickFilterDic();
		global::System.Collections.Generic.Dictionary<uint, BanWomimeVik.NickFilterInfo>.Enumerator enumerator = nickFilterDic.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (text.Contains(enumerator.Current.Value.banWord.ToLower()))
			{
				return enumerator.Current.Value.banWord.ToLower();
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Replaces each occurrence of every chat ban word with strChange as a whole, so "Hello BAD
	/// day" with ban word bad becomes "hello * day". Once any word matches, the lowercased copy is
	/// returned; with no match, the trimmed input keeps its casing.
	/// </summary>
	public static string StrChange_BanToStar(string strSrc, string strChange = "*")
	{
		string text = strSrc.ToLower().Trim();
		string result = strSrc.Trim();
		global::System.Collections.Generic.Dictionary<uint, BanWomimeVik.ChatFilterInfo> chatFilterDic = Immortal<LowDataMgr>.instance.GetChatFilterDic();
		global::System.Collections.Generic.Dictionary<uint, BanWomimeVik.ChatFilterInfo>.Enumerator enumerator = chatFilterDic.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (text.Contains(enumerator.Current.Value.banWord.ToLower()))
			{
				text = text.Replace(enumerator.Current.Value.banWord.ToLower(), strChange);
				result = text;
			}
		}
		return result;
	}

	/// <summary>
	/// Accepts 0 to 9 characters from ASCII letters, digits, Hangul compatibility consonants and
	/// vowels, and Hangul syllables. The empty string matches because of the 0 lower bound;
	/// IsNickName uses the identical pattern.
	/// </summary>
	public static bool IsGuildNickName(string nickname)
	{
		string pattern = "^[a-zA-Z0-9ㄱ-ㅎㅏ-ㅣ가-힣]{0,9}$";
		global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex(pattern);
		return regex.IsMatch(nickname);
	}

	public static bool IsNickName(string nickname)
	{
		string pattern = "^[a-zA-Z0-9ㄱ-ㅎㅏ-ㅣ가-힣]{0,9}$";
		global::System.Text.RegularExpressions.Regex regex = new global::System.Text.RegularExpressions.Regex(pattern);
		return regex.IsMatch(nickname);
	}

    /// <summary>
    /// Accepts the name only if every character appears in the fixed allow-list string, which is
    /// scanned once per character; an empty name returns true and a rejection is logged.
    /// </summary>
    public static bool IsNickName_Hangle(string nickName)
    {
        string basicCharecter = " !\"#$%&’()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_‘abcdefghijklmnopqrstuvwxyz{|}~가각간갇갈갉갊감갑값갓갔강갖갗같갚갛개객갠갤갬갭갯갰갱갸갹갼걀걋걍걔걘걜거걱건걷걸걺검겁것겄겅겆겉겊겋게겐겔겜겝겟겠겡겨격겪견겯결겸겹겻겼경곁계곈곌곕곗고곡곤곧골곪곬곯곰곱곳공곶과곽관괄괆괌괍괏광괘괜괠괩괬괭괴괵괸괼굄굅굇굉교굔굘굡굣구국군굳굴굵굶굻굼굽굿궁궂궈궉권궐궜궝궤궷귀귁귄귈귐귑귓규균귤그극근귿글긁금급긋긍긔기긱긴긷길긺김깁깃깅깆깊까깍깎깐깔깖깜깝깟깠깡깥깨깩깬깰깸깹깻깼깽꺄꺅꺌꺼꺽꺾껀껄껌껍껏껐껑께껙껜껨껫껭껴껸껼꼇꼈꼍꼐꼬꼭꼰꼲꼴꼼꼽꼿꽁꽂꽃꽈꽉꽐꽜꽝꽤꽥꽹꾀꾄꾈꾐꾑꾕꾜꾸꾹꾼꿀꿇꿈꿉꿋꿍꿎꿔꿜꿨꿩꿰꿱꿴꿸뀀뀁뀄뀌뀐뀔뀜뀝뀨끄끅끈끊끌끎끓끔끕끗끙끝끼끽낀낄낌낍낏낑나낙낚난낟날낡낢남납낫났낭낮낯낱낳내낵낸낼냄냅냇냈냉냐냑냔냘냠냥너넉넋넌널넒넓넘넙넛넜넝넣네넥넨넬넴넵넷넸넹녀녁년녈념녑녔녕녘녜녠노녹논놀놂놈놉놋농높놓놔놘놜놨뇌뇐뇔뇜뇝뇟뇨뇩뇬뇰뇹뇻뇽누눅눈눋눌눔눕눗눙눠눴눼뉘뉜뉠뉨뉩뉴뉵뉼늄늅늉느늑는늘늙늚늠늡늣능늦늪늬늰늴니닉닌닐닒님닙닛닝닢다닥닦단닫달닭닮닯닳담답닷닸당닺닻닿대댁댄댈댐댑댓댔댕댜더덕덖던덛덜덞덟덤덥덧덩덫덮데덱덴델뎀뎁뎃뎄뎅뎌뎐뎔뎠뎡뎨뎬도독돈돋돌돎돐돔돕돗동돛돝돠돤돨돼됐되된될됨됩됫됴두둑둔둘둠둡둣둥둬뒀뒈뒝뒤뒨뒬뒵뒷뒹듀듄듈듐듕드득든듣들듦듬듭듯등듸디딕딘딛딜딤딥딧딨딩딪따딱딴딸땀땁땃땄땅땋때땍땐땔땜땝땟땠땡떠떡떤떨떪떫떰떱떳떴떵떻떼떽뗀뗄뗌뗍뗏뗐뗑뗘뗬또똑똔똘똥똬똴뙈뙤뙨뚜뚝뚠뚤뚫뚬뚱뛔뛰뛴뛸뜀뜁뜅뜨뜩뜬뜯뜰뜸뜹뜻띄띈띌띔띕띠띤띨띰띱띳띵라락란랄람랍랏랐랑랒랖랗래랙랜랠램랩랫랬랭랴략랸럇량러럭런럴럼럽럿렀렁렇레렉렌렐렘렙렛렝려력련렬렴렵렷렸령례롄롑롓로록론롤롬롭롯롱롸롼뢍뢨뢰뢴뢸룀룁룃룅료룐룔룝룟룡루룩룬룰룸룹룻룽뤄뤘뤠뤼뤽륀륄륌륏륑류륙륜률륨륩륫륭르륵른를름릅릇릉릊릍릎리릭린릴림립릿링마막만많맏말맑맒맘맙맛망맞맡맣매맥맨맬맴맵맷맸맹맺먀먁먈먕머먹먼멀멂멈멉멋멍멎멓메멕멘멜멤멥멧멨멩며멱면멸몃몄명몇몌모목몫몬몰몲몸몹못몽뫄뫈뫘뫙뫼묀묄묍묏묑묘묜묠묩묫무묵묶문묻물묽묾뭄뭅뭇뭉뭍뭏뭐뭔뭘뭡뭣뭬뮈뮌뮐뮤뮨뮬뮴뮷므믄믈믐믓미믹민믿밀밂밈밉밋밌밍및밑바박밖밗반받발밝밞밟밤밥밧방밭배백밴밸뱀뱁뱃뱄뱅뱉뱌뱍뱐뱝버벅번벋벌벎범법벗벙벚베벡벤벧벨벰벱벳벴벵벼벽변별볍볏볐병볕볘볜보복볶본볼봄봅봇봉봐봔봤봬뵀뵈뵉뵌뵐뵘뵙뵤뵨부북분붇불붉붊붐붑붓붕붙붚붜붤붰붸뷔뷕뷘뷜뷩뷰뷴뷸븀븃븅브븍븐블븜븝븟비빅빈빌빎빔빕빗빙빚빛빠빡빤빨빪빰빱빳빴빵빻빼빽뺀뺄뺌뺍뺏뺐뺑뺘뺙뺨뻐뻑뻔뻗뻘뻠뻣뻤뻥뻬뼁뼈뼉뼘뼙뼛뼜뼝뽀뽁뽄뽈뽐뽑뽕뾔뾰뿅뿌뿍뿐뿔뿜뿟뿡쀼쁑쁘쁜쁠쁨쁩삐삑삔삘삠삡삣삥사삭삯산삳살삵삶삼삽삿샀상샅새색샌샐샘샙샛샜생샤샥샨샬샴샵샷샹섀섄섈섐섕서석섞섟선섣설섦섧섬섭섯섰성섶세섹센셀셈셉셋셌셍셔셕션셜셤셥셧셨셩셰셴셸솅소속솎손솔솖솜솝솟송솥솨솩솬솰솽쇄쇈쇌쇔쇗쇘쇠쇤쇨쇰쇱쇳쇼쇽숀숄숌숍숏숑수숙순숟술숨숩숫숭숯숱숲숴쉈쉐쉑쉔쉘쉠쉥쉬쉭쉰쉴쉼쉽쉿슁슈슉슐슘슛슝스슥슨슬슭슴습슷승시식신싣실싫심십싯싱싶싸싹싻싼쌀쌈쌉쌌쌍쌓쌔쌕쌘쌜쌤쌥쌨쌩썅써썩썬썰썲썸썹썼썽쎄쎈쎌쏀쏘쏙쏜쏟쏠쏢쏨쏩쏭쏴쏵쏸쐈쐐쐤쐬쐰쐴쐼쐽쑈쑤쑥쑨쑬쑴쑵쑹쒀쒔쒜쒸쒼쓩쓰쓱쓴쓸쓺쓿씀씁씌씐씔씜씨씩씬씰씸씹씻씽아악안앉않알앍앎앓암압앗았앙앝앞애액앤앨앰앱앳앴앵야약얀얄얇얌얍얏양얕얗얘얜얠얩어억언얹얻얼얽얾엄업없엇었엉엊엌엎에엑엔엘엠엡엣엥여역엮연열엶엷염엽엾엿였영옅옆옇예옌옐옘옙옛옜오옥온올옭옮옰옳옴옵옷옹옻와왁완왈왐왑왓왔왕왜왝왠왬왯왱외왹왼욀욈욉욋욍요욕욘욜욤욥욧용우욱운울욹욺움웁웃웅워웍원월웜웝웠웡웨웩웬웰웸웹웽위윅윈윌윔윕윗윙유육윤율윰윱윳융윷으윽은을읊음읍읏응읒읓읔읕읖읗의읜읠읨읫이익인일읽읾잃임입잇있잉잊잎자작잔잖잗잘잚잠잡잣잤장잦재잭잰잴잼잽잿쟀쟁쟈쟉쟌쟎쟐쟘쟝쟤쟨쟬저적전절젊점접젓정젖제젝젠젤젬젭젯젱져젼졀졈졉졌졍졔조족존졸졺좀좁좃종좆좇좋좌좍좔좝좟좡좨좼좽죄죈죌죔죕죗죙죠죡죤죵주죽준줄줅줆줌줍줏중줘줬줴쥐쥑쥔쥘쥠쥡쥣쥬쥰쥴쥼즈즉즌즐즘즙즛증지직진짇질짊짐집짓징짖짙짚짜짝짠짢짤짧짬짭짯짰짱째짹짼쨀쨈쨉쨋쨌쨍쨔쨘쨩쩌쩍쩐쩔쩜쩝쩟쩠쩡쩨쩽쪄쪘쪼쪽쫀쫄쫌쫍쫏쫑쫓쫘쫙쫠쫬쫴쬈쬐쬔쬘쬠쬡쭁쭈쭉쭌쭐쭘쭙쭝쭤쭸쭹쮜쮸쯔쯤쯧쯩찌찍찐찔찜찝찡찢찧차착찬찮찰참찹찻찼창찾채책챈챌챔챕챗챘챙챠챤챦챨챰챵처척천철첨첩첫첬청체첵첸첼쳄쳅쳇쳉쳐쳔쳤쳬쳰촁초촉촌촐촘촙촛총촤촨촬촹최쵠쵤쵬쵭쵯쵱쵸춈추축춘출춤춥춧충춰췄췌췐취췬췰췸췹췻췽츄츈츌츔츙츠측츤츨츰츱츳층치칙친칟칠칡침칩칫칭카칵칸칼캄캅캇캉캐캑캔캘캠캡캣캤캥캬캭컁커컥컨컫컬컴컵컷컸컹케켁켄켈켐켑켓켕켜켠켤켬켭켯켰켱켸코콕콘콜콤콥콧콩콰콱콴콸쾀쾅쾌쾡쾨쾰쿄쿠쿡쿤쿨쿰쿱쿳쿵쿼퀀퀄퀑퀘퀭퀴퀵퀸퀼큄큅큇큉큐큔큘큠크큭큰클큼큽킁키킥킨킬킴킵킷킹타탁탄탈탉탐탑탓탔탕태택탠탤탬탭탯탰탱탸턍터턱턴털턺텀텁텃텄텅테텍텐텔템텝텟텡텨텬텼톄톈토톡톤톨톰톱톳통톺톼퇀퇘퇴퇸툇툉툐투툭툰툴툼툽툿퉁퉈퉜퉤튀튁튄튈튐튑튕튜튠튤튬튱트특튼튿틀틂틈틉틋틔틘틜틤틥티틱틴틸팀팁팃팅파팍팎판팔팖팜팝팟팠팡팥패팩팬팰팸팹팻팼팽퍄퍅퍼퍽펀펄펌펍펏펐펑페펙펜펠펨펩펫펭펴편펼폄폅폈평폐폘폡폣포폭폰폴폼폽폿퐁퐈퐝푀푄표푠푤푭푯푸푹푼푿풀풂품풉풋풍풔풩퓌퓐퓔퓜퓟퓨퓬퓰퓸퓻퓽프픈플픔픕픗피픽핀필핌핍핏핑하학한할핥함합핫항해핵핸핼햄햅햇했행햐향허헉헌헐헒험헙헛헝헤헥헨헬헴헵헷헹혀혁현혈혐협혓혔형혜혠혤혭호혹혼홀홅홈홉홋홍홑화확환활홧황홰홱홴횃횅회획횐횔횝횟횡효횬횰횹횻후훅훈훌훑훔훗훙훠훤훨훰훵훼훽휀휄휑휘휙휜휠휨휩휫휭휴휵휸휼흄흇흉흐흑흔흖흗흘흙흠흡흣흥흩희흰흴흼흽힁히힉힌힐힘힙힛힝";
	    for(int i = 0 ; i < nickName.Length; i++)
        {
             if (!basicCharecter.Contains(nickName[i]))
             {
                 Debug.Log("nickname error 1 screen.");
                 return false;
             }
        }
        return true;
    }

	public static eChatCheckMessage GetChatType(eChatType type)
	{
		// World, region, guild and party chat each map to their own check type, the system and
		// broadcast types share System, and anything else gives Max.
		switch (type)
		{
		case eChatType.Chat_World:
			return eChatCheckMessage.World;
		case eChatType.Chat_Region:
			return eChatCheckMessage.Normal;
		case eChatType.Chat_Guild:
			return eChatCheckMessage.Guild;
		case eChatType.Chat_Party:
			return eChatCheckMessage.Party;
		case eChatType.Chat_System:
		case eChatType.Chat_BroadCast_GetItem:
		case eChatType.Chat_BroadCast_AreaBossGetItem:
		case eChatType.Chat_GmNotice:
			return eChatCheckMessage.System;
		default:
			return eChatCheckMessage.Max;
		}
	}

	/// <summary>
	/// PvP levels 1 to 3 give increasingly red colours, from (255, 132, 0) to (229, 0, 0); level 0
	/// and anything above 3 stay white.
	/// </summary>
	public static Color GetChaoticColor(byte pvpLv)
	{
		Color result = Color.white;
		switch (pvpLv)
		{
		case 1:
			result = new Color32(byte.MaxValue, 132, 0, byte.MaxValue);
			break;
		case 2:
			result = new Color32(byte.MaxValue, 69, 0, byte.MaxValue);
			break;
		case 3:
			result = new Color32(229, 0, 0, byte.MaxValue);
			break;
		}
		return result;
	}

	public static Vector3? GetNearNavMesh(Vector3 vPos)
	{
		Vector3 vector = vPos;
		NavMeshHit navMeshHit;
		// First samples the navmesh within 100 units of vPos with area mask 9. Only if that fails
		// does a navmesh raycast run from 50 units above to 50 below; NavMesh.Raycast returns true
		// when the ray stops at a navmesh edge, and its hit position is used. The result is null
		// only when both attempts fail.
		if ((!NavMesh.SamplePosition(vector, out navMeshHit, 100f, 9)) && (!NavMesh.Raycast(new Vector3(vector.x, vector.y + 50f, vector.z), new Vector3(vector.x, vector.y - 50f, vector.z), out navMeshHit, 9)))
		{
			return null;
		}
		vector = navMeshHit.position;
		return vector;
	}

	/// <summary>
	/// Classifies channel load by current over max: 1 or more is Full, 0.5 up to 1 is Chaos, 0.3 up
	/// to 0.5 is Normal, and below 0.3 is Free. A max of 0 counts as Full. Example: 45 of 100 is
	/// Normal and 50 of 100 is Chaos.
	/// </summary>
	public static eCHANNEL_STATE GetChannelState(uint nCurrent, uint nMax)
	{
		eCHANNEL_STATE result = eCHANNEL_STATE.Full;
		if (nMax <= 0)
		{
			return result;
		}
		float ratio = (float)nCurrent / (float)nMax;
		if ((double)ratio >= 1.0)
		{
			result = eCHANNEL_STATE.Full;
		}
		else if ((double)ratio >= 0.5)
		{
			result = eCHANNEL_STATE.Chaos;
		}
		else if ((double)ratio >= 0.3)
		{
			result = eCHANNEL_STATE.Normal;
		}
		else
		{
			result = eCHANNEL_STATE.Free;
		}
		return result;
	}

	public static string GetChannelStateString(uint nCurrent, uint nMax)
	{
		// Chains GetChannelState into the enum overload, so the count thresholds above decide the
		// text.
		eCHANNEL_STATE eState = GetChannelState(nCurrent, nMax);
		return GetChannelStateString(eState);
	}

	public static string GetChannelStateString(eCHANNEL_STATE eState)
	{
		// Each state maps to one locale title; a value outside the four states gives an empty
		// string.
		string empty = string.Empty;
		switch (eState)
		{
		case eCHANNEL_STATE.Free:
			empty = Immortal<LowDataMgr>.instance.GetLocale(70339u).title;
			break;
		case eCHANNEL_STATE.Normal:
			empty = Immortal<LowDataMgr>.instance.GetLocale(70340u).title;
			break;
		case eCHANNEL_STATE.Chaos:
			empty = Immortal<LowDataMgr>.instance.GetLocale(70341u).title;
			break;
		case eCHANNEL_STATE.Full:
			empty = Immortal<LowDataMgr>.instance.GetLocale(70342u).title;
			break;
		}
		return empty;
	}
}
