/*
 * Drives a sample recording UI by showing or hiding three buttons and relabelling the record
 * button whenever the static `Record` class raises an event. `Awake` sets the starting layout,
 * `Start` subscribes the handlers and `OnDestroy` removes them. Starting or pausing shows all
 * three buttons, a reset or share goes back to the starting layout, and some save results hide
 * everything. The share handler also calls `Record.DOReset` before it resets the layout.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.VSGIF.Exemple
{
    public class Exemple : MonoBehaviour
    {
        public GameObject BtnRec;
        public Text BtnRecText;

        public GameObject BtnReset;
        public GameObject BtnSave;

        private bool isSaving = true;

        /// <summary>
        /// Awake runs before Start, so before any event can arrive only the record button is
        /// visible, with whatever label the scene gives it.
        /// </summary>
        private void Awake()
        {
            BtnRec.SetActive(true);
            this.BtnReset.SetActive(false);
            this.BtnSave.SetActive(false);
        }

        /// <summary>
        /// The handlers stay attached from here until OnDestroy, so they fire even while this
        /// object is disabled.
        /// </summary>
        private void Start()
        {
            Record.OnStartRecord += this.OnStartRecord;
            Record.OnPauseRecord += this.OnPauseRecord;
            Record.OnSavedGIFEvent += this.OnSavedGIFEvent;
            Record.OnResetCurrentRecord += this.OnResetCurrentRecord;
            Record.OnShareGIFEvent += this.OnShareGIFEvent;
        }

        private void OnDestroy()
        {
            // The events are static, so the handlers added in Start are removed when this sample goes.
            Record.OnStartRecord -= this.OnStartRecord;
            Record.OnPauseRecord -= this.OnPauseRecord;
            Record.OnSavedGIFEvent -= this.OnSavedGIFEvent;
            Record.OnResetCurrentRecord -= this.OnResetCurrentRecord;
            Record.OnShareGIFEvent -= this.OnShareGIFEvent;
        }

        private void OnStartRecord()
        {
            Debug.Log("OnStartRecord");

            BtnRec.SetActive(true);
            this.BtnReset.SetActive(true);
            this.BtnSave.SetActive(true);
            // While recording, the label names the next action the button offers, here pausing.
            BtnRecText.text = "PAUSE";
        }

        private void OnPauseRecord()
        {
            Debug.Log("OnPauseRecord");

            BtnRec.SetActive(true);
            this.BtnReset.SetActive(true);
            this.BtnSave.SetActive(true);
            BtnRecText.text = "Continue to record";
        }

        /// <summary>
        /// Both Done and None hide all three buttons. Any other state, for example one reported
        /// mid-save, leaves the current visibility as it is.
        /// </summary>
        private void OnSavedGIFEvent(RecorderState state)
        {
            Debug.Log("OnSavedGIFEvent - state = " + state);
            if (state == RecorderState.Done)
            {
                BtnRec.SetActive(false);
                this.BtnReset.SetActive(false);
                this.BtnSave.SetActive(false);
            }
            else if (state == RecorderState.None)
            {
                BtnRec.SetActive(false);
                this.BtnReset.SetActive(false);
                this.BtnSave.SetActive(false);
            }
        }

        private void OnResetCurrentRecord()
        {
            Debug.Log("OnResetCurrentRecord");

            BtnRec.SetActive(true);
            this.BtnReset.SetActive(false);
            this.BtnSave.SetActive(false);
            isSaving = true;
            BtnRecText.text = "Start Record";
        }

        /// <summary>
        /// This ends in the same layout and label as OnResetCurrentRecord, but it calls
        /// Record.DOReset first.
        /// </summary>
        private void OnShareGIFEvent()
        {
            Debug.Log("OnShareGIFEvent");

            // ボタンの初期化
            Record.DOReset();

            BtnRec.SetActive(true);
            this.BtnReset.SetActive(false);
            this.BtnSave.SetActive(false);
            isSaving = true;
            BtnRecText.text = "Start Record";
        }
    }
}
