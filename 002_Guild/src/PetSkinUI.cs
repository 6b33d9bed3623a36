/*
 * Builds a pet model for UI display and places it under a UI anchor. The constructor starts an
 * async load by pet ID, records whether the load is still pending, and registers itself as its own
 * skin plugin so the load callbacks arrive here. PostUIInfo stores the anchor, size height and
 * animation, then positions the model. When loading finishes, OnEquipVisualChangeJustDone clears
 * the pending flag, resets materials and places the model again with the stored values, which
 * makes it visible.
 */
using UnityEngine;
using UniScene;
using PelnoTra;
using Common;

public class PetSkinUI : PetSkin, IEntitySkinPlugin
{
    public bool isAsyncLoading = false;
    public System.Action<EntitySkin.EquipInfoData> onEquipVisualChanged;
    public System.Action onEquipVisualChangeJustDone;
    public PetSkinUI(int id)
        : base(null)
    {
        // Set before loading starts so the plugin callbacks below reach this object.
        this.m_plugin = this;
        RoleLoader.PetInitInfo info = new RoleLoader.PetInitInfo();
        info.m_id = (uint)id;
        ResHolder origPrefab = Scene.LoadModelAsyncEx(info, null, PostLoadModelInit, ModelLODLevel.Default, AssetLoadOption.AsyncLoadPrefabOnly);
        // While this is true, ResetModelInUI leaves the model at the HUD impossible position and
        // deactivates it.
        isAsyncLoading = origPrefab.async;
        Initialize(id, origPrefab);
        EquipTool.MakeSuit(root, EquipTool.Usage.UI);
    }
    static void PostLoadModelInit(Transform model)
    {
        if (model!=null)
        {
            model.Reset();
            GameAssetsLoader.InitCommonWithLayer(model, LayerUtils.Role,
                ModelComponent.Particle);
        }
    }
    public void OnEquipVisualChanged(EntitySkin.EquipInfoData e)
    {
        if (onEquipVisualChanged != null) 
            onEquipVisualChanged(e); 
    }
    public void OnEquipChanged(EntitySkin.EquipInfoData e)
    {
    }    
    public void OnEquipVisualChangeJustDone()
    {
        isAsyncLoading = false;
        RoleLoader.ResetMonsterMaterials(root);
        EquipTool.MakeSuit(root, EquipTool.Usage.UI);
        if (onEquipVisualChangeJustDone != null) 
            onEquipVisualChangeJustDone();

        // Reapplies the last PostUIInfo values now that isAsyncLoading is false, so the model is
        // shown at the anchor.
        ResetModelInUI(root, m_uiAnchor, m_playAnimetionName, m_playMode);
        EntitySkin.ResetModelVFX(this);
    }
    public string GetEquipResourcePath(EntitySkin.EquipInfoData e)
    {
        return RoleLoader.PetInitInfo.GetResourcePath(e.id);
    }

    Transform m_uiAnchor = null;

    public void PostUIInfo(Transform uiAnchor, float uiSizeHeight, 
        string playAnimetionName, WrapMode playMode = WrapMode.Loop,
     bool resetModelAttr = true)
    {
        if (uiAnchor != null)
        {
            m_uiAnchor = uiAnchor;
            m_uiSizeHeight = uiSizeHeight;
            // An empty name keeps the stored one, but the call below gets the argument and returns
            // early when it is empty, so placement waits until loading finishes.
            if (!string.IsNullOrEmpty(playAnimetionName))
                m_playAnimetionName = playAnimetionName;
            m_playMode = playMode;
            ResetModelInUI(root, uiAnchor, playAnimetionName, playMode, resetModelAttr);
        }
    }
    void ResetModelInUI(Transform modelTrans, Transform anchor, 
        string playAnimetionName, WrapMode playMode = WrapMode.Loop,
        bool resetModelAttr = true)
    {
        if (modelTrans == null || anchor == null || string.IsNullOrEmpty(playAnimetionName))
            return;

        // Starts at HUD_Impossible_WorldPosition; the anchored world position is computed only
        // when the model is visible.
        var pos = HUD.HUDHelper.HUD_Impossible_WorldPosition;
        float radius = 1.0f;
        EntitySkin skin = this;
        bool visible = !isAsyncLoading;
        if (null != skin && null != skin.body)
        {
            // Radius is the larger of the body's diameter and height, e.g. radius 0.4 and height
            // 1.2 give 1.2; it is passed in to fit the model to the UI size.
            radius = Mathf.Max(skin.body.radius * 2f, skin.body.height);
        }

        if(visible)
        {
            Common.CommonHelper.UIHelps.GetTargetObjectWorldPosAdjustedByUISize(anchor.gameObject,
                       radius, m_uiSizeHeight,
                       UIManager.Instance.camera, UIManager.Instance.Camera3D, ref pos);
        }
        
        modelTrans.parent = anchor;
        modelTrans.position = pos;
        modelTrans.localScale = Common.CommonHelper.UIHelps.GetUIRootBaseScaleToOne();

        // With resetModelAttr false the model is only moved and scaled; its facing, layer, active
        // state and animation are left as they were.
        if (resetModelAttr)
        {
            Common.CommonHelper.UIHelps.SetLookAtCamera(modelTrans,
                Common.CommonHelper.UIHelps.UICameraType.Camera3D);
            modelTrans.gameObject.SetLayer(LayerUtils.UIRole);
            modelTrans.gameObject.SetActive(visible);

            Play(playAnimetionName, playMode);
        }
    }

    /// <summary>
    /// Defaults used until PostUIInfo supplies values.
    /// </summary>
    float m_uiSizeHeight = 100f;
    string m_playAnimetionName = "idle";
    WrapMode m_playMode = WrapMode.Loop;
}
