/*
 * PlayMaker actions that turn 2D Toolkit UI callbacks into FSM events. Each UIItem action
 * overrides two hooks from one of two base classes: InitUIItemEvent adds the inherited
 * OnUIITemActionTriggered handler to one tk2dUIItem event (down, up, release, hover over, hover
 * out), and ResetUIItemEvent removes it from that same event. Classes ending in UIItem use the
 * event variants with that suffix and derive from Tk2dUIItemGetActionsUIItem.
 * Tk2dUIScrollbarGetScroll stands alone: it finds the scrollbar on the owner object, subscribes on
 * entry, copies the scroll value into an FSM float and sends an event on each scroll, and
 * unsubscribes on state exit.
 */
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked.")]
    public class Tk2dUIItemGetDown : Tk2dUIItemGetAction
    {
        /// <summary>
        /// Must stay paired with ResetUIItemEvent below: removing from a different event than the
        /// one added here would leave the handler attached and still firing.
        /// </summary>
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnDown += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnDown -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked and get the UIItem.")]
    public class Tk2dUIItemGetDownUIItem : Tk2dUIItemGetActionsUIItem
    {
        /// <summary>
        /// Same pairing as Tk2dUIItemGetDown, but on OnDownUIItem, the event variant used with the
        /// Tk2dUIItemGetActionsUIItem base.
        /// </summary>
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnDownUIItem += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnDownUIItem -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked.")]
    public class Tk2dUIItemGetHoverOut : Tk2dUIItemGetAction
    {
        /// <summary>
        /// If Init runs twice without Reset, += attaches the handler twice and each hover-out
        /// triggers it twice; one Reset then removes only one copy.
        /// </summary>
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnHoverOut += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnHoverOut -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked and get the UIItem.")]
    public class Tk2dUIItemGetHoverOutUIItem : Tk2dUIItemGetActionsUIItem
    {
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnHoverOutUIItem += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnHoverOutUIItem -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked.")]
    public class Tk2dUIItemGetHoverOver : Tk2dUIItemGetAction
    {
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnHoverOver += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnHoverOver -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked and get the UIItem.")]
    public class Tk2dUIItemGetHoverOverUIItem : Tk2dUIItemGetActionsUIItem
    {
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnHoverOverUIItem += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnHoverOverUIItem -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked.")]
    public class Tk2dUIItemGetRelease : Tk2dUIItemGetAction
    {
        /// <summary>
        /// Release gets its own action, separate from Tk2dUIItemGetUp, because it subscribes to
        /// OnRelease rather than OnUp.
        /// </summary>
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnRelease += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnRelease -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked and get the UIItem.")]
    public class Tk2dUIItemGetReleaseUIItem : Tk2dUIItemGetActionsUIItem
    {
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnReleaseUIItem += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnReleaseUIItem -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked.")]
    public class Tk2dUIItemGetUp : Tk2dUIItemGetAction
    {
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnUp += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnUp -= OnUIITemActionTriggered;
        }
    }

    [ActionCategory("2D Toolkit UI/UIItem")]
    [Tooltip("Sends an Event when an UI Item is clicked and get the UIItem.")]
    public class Tk2dUIItemGetUpUIItem : Tk2dUIItemGetActionsUIItem
    {
        protected override void InitUIItemEvent()
        {
            tk2dUIItem.OnUpUIItem += OnUIITemActionTriggered;
        }

        protected override void ResetUIItemEvent()
        {
            tk2dUIItem.OnUpUIItem -= OnUIITemActionTriggered;
        }
    }

    /// <summary>
    /// Standalone action, not built on the UIItem bases, that forwards every tk2dUIScrollbar scroll
    /// into scrollPercent and sendEvent while its state is active.
    /// </summary>
    [ActionCategory("2D Toolkit UI/UIScrollbar")]
    public class Tk2dUIScrollbarGetScroll : FsmStateAction
    {
        [RequiredField]
        [CheckForComponent(typeof(tk2dUIScrollbar))]
        [Tooltip("The Game Object to work with. NOTE: The Game Object must have a tk2dUIScrollbar component attached.")]
        public FsmOwnerDefault gameObject;
        [Tooltip("Event to send when the scroll is triggered.")]
        public FsmEvent sendEvent;
        [UIHint(UIHint.Variable)]
        [Tooltip("The scroll percent.")]
        public FsmFloat scrollPercent;

        /// <summary>
        /// Cached on entry; OnExit removes the handler from whatever this field holds, so it must
        /// still point to the scrollbar that OnEnter subscribed to.
        /// </summary>
        protected tk2dUIScrollbar tk2dUIScrollbar;

        /// <summary>
        /// Resolves the owner-default target to a GameObject and caches its tk2dUIScrollbar; when
        /// the target is null it returns early and leaves the cached field as it was.
        /// </summary>
        protected void InitUIScrollbar()
        {
            var go = Fsm.GetOwnerDefaultTarget(gameObject);
            if (go == null)
            {
                return;
            }

            tk2dUIScrollbar = go.GetComponent<tk2dUIScrollbar>();
        }

        public override void Reset()
        {
            gameObject = null;
            sendEvent = null;

            tk2dUIScrollbar = null;
        }

        /// <summary>
        /// Finish is called right after subscribing, yet the handler keeps firing: it stays
        /// attached until OnExit removes it, so scroll events still reach the FSM after the action
        /// reports finished.
        /// </summary>
        public override void OnEnter()
        {
            InitUIScrollbar();
            tk2dUIScrollbar.OnScroll += OnScrollTriggered;

            Finish();
        }

        public override void OnExit()
        {
            tk2dUIScrollbar.OnScroll -= OnScrollTriggered;
        }

        /// <summary>
        /// Copies the scrollbar value into the FSM float before sending the event, so transitions
        /// triggered by sendEvent already see the new percent.
        /// </summary>
        void OnScrollTriggered(tk2dUIScrollbar obj)
        {
            scrollPercent.Value= obj.Value;
            Fsm.Event(sendEvent);
        }
    }
}
