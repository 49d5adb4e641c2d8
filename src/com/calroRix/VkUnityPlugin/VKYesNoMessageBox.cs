/*
 * A queue-driven yes/no dialog: for each YesNoTaskData the worker activates the box and shows the
 * task's message. A button press runs the matching action, hides the box only if no task follows,
 * and then moves to the next task.
 */
using System;
using UnityEngine.UI;
namespace com.calroRix.VkUnityPlugin
{
    public class VKYesNoMessageBox : QueueWorker<YesNoTaskData>
    {
        public Text Message;

        private void Start()
        {
            Message = GetComponentInChildren<Text>();
        }

        protected override void StartProcessing()
        {
            gameObject.SetActive(true);
            // Text is looked up again here in case processing starts before Start has run.
            if (Message == null) Message = GetComponentInChildren<Text>();
            Message.text = _current.Element.Message;
        }

        public void OkButtonClicked()
        {
            _current.Element.OnYesButton.Invoke();
            if (_current.NextElement == null)
            {
                gameObject.SetActive(false);
            }
            ProccessNext();
        }

        public void CancelButtonClicked()
        {
            _current.Element.OnNoButton.Invoke();
            if (_current.NextElement == null)
            {
                gameObject.SetActive(false);
            }
            ProccessNext();
        }
    }

    public class YesNoTaskData
    {
        public Action OnYesButton { get; set; }
        public Action OnNoButton { get; set; }

        public string Message { get; set; }

        public object[] CustomData { get; set; }
    }
}
