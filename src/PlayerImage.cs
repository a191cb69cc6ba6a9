/*
 * Shows the player portrait. Open loads the photo into the texture, starts the launcher moving
 * toward its anchor, and links MaskShow to the launcher's callback so the mask is shown from
 * there.
 */
using UnityEngine;

public class PlayerImage : HxSingleMono<PlayerImage> 
{
    public UITexture PlayerPhoto;
    public TrackMovement ImageLauncher;
    public TColor Mask;
    public GameObject ImageRoot;
    public Evn ActionOver = new Evn();

    public void Open()
    {
        PlayerPhoto.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto("1");
        ImageLauncher.Go(ImageLauncher.Anchor);
        ImageLauncher.CallBack.AwayLink(new Evn.Call(MaskShow));
    }

    public void Close()
    {
        ImageRoot.SetActive(false);
    }

    public void MaskShow()
    {
        Mask.Show();
    }
}
