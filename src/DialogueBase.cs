/*
 * Shows one speech panel (a portrait, a name and text) and slides and scales it in or out with its
 * TweenPosition and TweenScale. Awake stores the tweens' inspector endpoints once. Every show
 * plays them forwards from those stored values, while HideDialogue swaps them, so the panel can be
 * shown and hidden any number of times. DisplayDialogue and DisplayFirstFightDialogue3 set the
 * content and animate. DisplayFirstFightSameDialogue and SetLabelValue change the content of a
 * panel already on screen. DisplayFirstFightDialogue changes only the text before animating.
 */
using UnityEngine;
using System;

public class DialogueBase : MonoBehaviour
{
    public enum DialogueType
    {
        player,
        npc,
    }

    public UITexture portrait;
    public UILabel label;
    public UILabel npc_Name;
    public DialogueType type = DialogueType.player;
    private Vector3 OriginPosition;
    private Vector3 TargetPosition;
    private Vector3 OriginScale;
    private Vector3 TargetScale;
    private TweenPosition positionTween;
    private TweenScale scaleTween;

    /// <summary>
    /// Needs a TweenPosition and a TweenScale on the same object. The values read here are the only
    /// record of the shown and hidden positions, since later calls overwrite from and to.
    /// </summary>
    void Awake()
    {
        positionTween = GetComponent<TweenPosition>();
        scaleTween = GetComponent<TweenScale>();

        OriginPosition = positionTween.from;
        TargetPosition = positionTween.to;
        OriginScale = scaleTween.from;
        TargetScale = scaleTween.to;
    }

    void OnDestroy()
    {
        portrait = null;
        positionTween = null;
        scaleTween = null;
    }

    public void DisplayDialogue(string SpriteName, string NpcName, string say)
    {
        // A player panel takes its portrait from the player's avatar id and never sets a name; an
        // npc panel picks its picture from SpriteName.
        if (type == DialogueType.player)
        {
            portrait.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto(GamePlayer.Instance.data.avatar.ToString());
            portrait.MakePixelPerfect();
            // Negating x mirrors the portrait horizontally.
            portrait.transform.localScale = new Vector3(portrait.transform.localScale.x * -1f, portrait.transform.localScale.y, portrait.transform.localScale.z);
        }
        else
        {
            // Names starting with "Npc_" are loaded as photos; any other name is used as a card
            // key, and the card's model texture is shown.
            if (SpriteName.StartsWith("Npc_"))
            {
                portrait.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto(SpriteName);
                portrait.MakePixelPerfect();
            }
            else
            {
                ClientCardCtrl card = ClientCardData.Instance.dic[SpriteName];
                portrait.mainTexture =GameMonoTools.Instance. GetPetModelTexture(1, card.model);
                portrait.MakePixelPerfect();
                portrait.transform.localScale = new Vector3(portrait.transform.localScale.x * -1f, portrait.transform.localScale.y, portrait.transform.localScale.z);

            }
            npc_Name.text = NpcName;
        }
        // Every "#" is replaced by the player's name, so "Welcome, #!" becomes "Welcome, " plus
        // the name plus "!".
        if (say.IndexOf("#") >= 0)
        {
            say = say.Replace("#", GamePlayer.Instance.data.playerName);
        }
        label.text = say;

        // Show: 0.5 seconds from the stored hidden position and scale to the shown ones.
        positionTween.duration = 0.5f;
        positionTween.from = OriginPosition;
        positionTween.to = TargetPosition;

        scaleTween.duration = 0.5f;
        scaleTween.from = OriginScale;
        scaleTween.to = TargetScale;

        // Reset before Play restarts the tweens from the beginning, even if a previous show or
        // hide is still running.
        positionTween.Reset();
        scaleTween.Reset();

        positionTween.Play(true);
        scaleTween.Play(true);
    }

    /// <summary>
    /// Keeps the current portrait and name and only replaces the text before replaying the show
    /// animation.
    /// </summary>
    public void DisplayFirstFightDialogue(string info)
    {
        label.text = info;
        positionTween.duration = 0.5f;
        positionTween.from = OriginPosition;
        positionTween.to = TargetPosition;

        scaleTween.duration = 0.5f;
        scaleTween.from = OriginScale;
        scaleTween.to = TargetScale;

        positionTween.Reset();
        scaleTween.Reset();

        positionTween.Play(true);
        scaleTween.Play(true);
    }

    /// <summary>
    /// Sets portrait, name and text without any animation, for a panel that is already visible. The
    /// player portrait comes from BeginAnimationCon's roleId, and non-"Npc_" names load a pet icon
    /// directly.
    /// </summary>
    public void DisplayFirstFightSameDialogue(string SpriteName, string NpcName, string say)
    {
        if (type == DialogueType.player)
        {
            portrait.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto(BeginAnimationCon.Ins.roleId.ToString());
            portrait.MakePixelPerfect();
            portrait.transform.localScale = new Vector3(portrait.transform.localScale.x * -1f, portrait.transform.localScale.y, portrait.transform.localScale.z);
        }
        else
        {
            if (SpriteName.StartsWith("Npc_"))
            {
                portrait.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto(SpriteName);
                portrait.MakePixelPerfect();
            }
            else
            {
                portrait.mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(SpriteName);
                portrait.MakePixelPerfect();
                portrait.transform.localScale = new Vector3(portrait.transform.localScale.x * -1f, portrait.transform.localScale.y, portrait.transform.localScale.z);
            }
            npc_Name.text = NpcName;
        }
        label.text = say;
    }

    /// <summary>
    /// Same content rules as DisplayFirstFightSameDialogue, followed by the 0.5 second show
    /// animation.
    /// </summary>
    public void DisplayFirstFightDialogue3(string SpriteName, string NpcName, string say)
    {
        if (type == DialogueType.player)
        {
            portrait.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto(BeginAnimationCon.Ins.roleId.ToString());
            portrait.MakePixelPerfect();
            portrait.transform.localScale = new Vector3(portrait.transform.localScale.x * -1f, portrait.transform.localScale.y, portrait.transform.localScale.z);
        }
        else
        {
            if (SpriteName.StartsWith("Npc_"))
            {
                portrait.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto(SpriteName);
                portrait.MakePixelPerfect();
            }
            else
            {
                portrait.mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(SpriteName);
                portrait.MakePixelPerfect();
                portrait.transform.localScale = new Vector3(portrait.transform.localScale.x * -1f, portrait.transform.localScale.y, portrait.transform.localScale.z);
            }
            npc_Name.text = NpcName;
        }
        label.text = say;

        positionTween.duration = 0.5f;
        positionTween.from = OriginPosition;
        positionTween.to = TargetPosition;

        scaleTween.duration = 0.5f;
        scaleTween.from = OriginScale;
        scaleTween.to = TargetScale;

        positionTween.Reset();
        scaleTween.Reset();

        positionTween.Play(true);
        scaleTween.Play(true);
    }

    public void SetLabelValue(string say)
    {
        label.text = say;
    }

    /// <summary>
    /// Plays the show animation backwards in 0.1 seconds by swapping the stored endpoints; the next
    /// show restores them.
    /// </summary>
    public void HideDialogue()
    {
        positionTween.duration = 0.1f;
        positionTween.from = TargetPosition;
        positionTween.to = OriginPosition;
        positionTween.Reset();
        positionTween.Play(true);

        scaleTween.duration = 0.1f;
        scaleTween.from = TargetScale;
        scaleTween.to = OriginScale;
        scaleTween.Reset();
        scaleTween.Play(true);
    }
}
