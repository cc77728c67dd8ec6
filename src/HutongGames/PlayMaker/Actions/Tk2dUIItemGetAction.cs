using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>
    /// Base of the tk2dUIItem actions: finds the owner's tk2dUIItem on entry, attaches the derived
    /// action's event there and finishes; the event stays attached until the state exits.
    /// </summary>
    public abstract class Tk2dUIItemGetAction : FsmStateAction
    {
        [RequiredField]
        [CheckForComponent(typeof(tk2dUIItem))]
        [Tooltip("The Game Object to work with. NOTE: The Game Object must have a tk2dUIItem component attached.")]
        public FsmOwnerDefault gameObject;
        [Tooltip("Event to send when the UI Item event is triggered.")]
        public FsmEvent sendEvent;

        protected tk2dUIItem tk2dUIItem;

        protected abstract void InitUIItemEvent();

        protected abstract void ResetUIItemEvent();

        protected void InitUIItem()
        {
            var go = Fsm.GetOwnerDefaultTarget(gameObject);
            if (go == null)
            {
                return;
            }

            tk2dUIItem = go.GetComponent<tk2dUIItem>();
        }

        public override void Reset()
        {
            gameObject = null;
            sendEvent = null;

            tk2dUIItem = null;
        }

        public override void OnEnter()
        {
            InitUIItem();
            InitUIItemEvent();

            Finish();
        }

        public override void OnExit()
        {
            ResetUIItemEvent();
        }

        protected void OnUIITemActionTriggered()
        {
            Fsm.Event(sendEvent);
        }
    }

    /// <summary>
    /// As Tk2dUIItemGetAction, and stores the item's GameObject before the event is sent.
    /// </summary>
    public abstract class Tk2dUIItemGetActionsUIItem : Tk2dUIItemGetAction
    {
        [UIHint(UIHint.Variable)]
        [Tooltip("The UI Item's GameObject.")]
        public FsmGameObject uiItem;

        public override void Reset()
        {
            base.Reset();
            uiItem = null;
        }

        protected void OnUIITemActionTriggered(tk2dUIItem item)
        {
            uiItem.Value = item.gameObject;
            Fsm.Event(sendEvent);
        }
    }
}
