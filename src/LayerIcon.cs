/*
 * Drives a set of UITextures together. MainTexture pairs icons with textures by index, the color
 * setter tints all of them, and OnDestroy clears their textures.
 */
using UnityEngine;

public class LayerIcon : MonoBehaviour
{
    public UITexture[] tex;

    /// <summary>
    /// 设置图标
    /// </summary>
    public void MainTexture(params Texture[] icon)
    {
        // icon needs at least tex.Length entries. A null entry leaves that texture unchanged.
        for (int i = 0; i < tex.Length; i++)
        {
            if (icon[i] != null)
            {
                tex[i].mainTexture = icon[i];
            }
        }
    }

    /// <summary>
    /// 设置图标内容颜色
    /// </summary>
    public Color color
    {
        set
        {
            for (int i = 0; i < tex.Length; i++)
            {
                tex[i].color = value;
            }
        }
    }

    void OnDestroy()
    {
        for (int i = 0; i < tex.Length; i++)
        {
            tex[i].mainTexture = null;
        }
    }
}
