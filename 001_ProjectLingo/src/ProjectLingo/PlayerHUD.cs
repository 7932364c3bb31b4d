using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.UIElements;

namespace ProjectLingo
{
    public class PlayerHUD : MonoBehaviour
    {
        [SerializeField] private VisualTreeAsset objectiveLineTemplate;

        private VisualElement objectiveList;
        private VisualElement tooltip;
        private VisualElement tooltipContainer;
        private Label tooltipAction;
        private Label tooltipInput;
        private VisualElement root;
        private VisualElement reticule;
        private VisualElement howToPlay;
        /// <summary>
        /// Bumped whenever the objective list is cleared or a new line is scheduled; a delayed add
        /// runs only if the value is still unchanged.
        /// </summary>
        private int objectiveStateVersion;

        void Start()
        {
            // The HUD starts hidden. root is already set here because Unity calls OnEnable before
            // Start.
            root.style.display = DisplayStyle.None;

            GameMessageManager.AddListener<ObjectivesProgressedMessage>(OnObjectiveProgressedHandler);
            GameMessageManager.AddListener<NewTargetInteractableMessage>(OnTargetChangedHandler);
        }

        void OnDestroy()
        {
            GameMessageManager.removeListener<ObjectivesProgressedMessage>(OnObjectiveProgressedHandler);
            GameMessageManager.removeListener<NewTargetInteractableMessage>(OnTargetChangedHandler);
        }

        private void Update()
        {
            if(Keyboard.current != null && Keyboard.current.iKey.wasPressedThisFrame)
            {
                // OnEnable sets the panel to None, so the first press shows it and the next press
                // hides it.
                howToPlay.style.display = howToPlay.style.display == DisplayStyle.Flex ? DisplayStyle.None : DisplayStyle.Flex;
            }
        }

        void OnEnable()
        {
            root = GetComponent<UIDocument>().rootVisualElement;
            // objectiveList is null if the tracker or its list element is missing.
            objectiveList = root.Q<VisualElement>("objective-tracker")?.Q<VisualElement>("objective-list");
            tooltip = root.Q<VisualElement>("tooltip");
            tooltipInput = root.Q<Label>("input-label");
            tooltipContainer = root.Q<VisualElement>("input-tooltip-container");
            tooltipAction = root.Q<Label>("action-label");
            reticule = root.Q<VisualElement>("reticule");
            howToPlay = root.Q<VisualElement>("htp-visibility");

            howToPlay.style.display = DisplayStyle.None;
        }

        public void SetHUDVisibility(bool visible)
        {
            root.style.display = visible ? DisplayStyle.Flex : DisplayStyle.None;
        }
        public void SetTooltipVisible(bool visible)
        {
            tooltip.style.display = visible ? DisplayStyle.Flex : DisplayStyle.None;
        }

        public void ShowNewTooltip(string action, string input)
        {
            string upperAction = action.ToUpper();
            tooltipAction.text = upperAction;
            
            // With no input text the key box is hidden and only the action is shown.
            if (string.IsNullOrEmpty(input))
            {
                tooltipContainer.style.display = DisplayStyle.None;
            }
            else
            {
                tooltipContainer.style.display = DisplayStyle.Flex;

                string upperInput = input.ToUpper();
                tooltipInput.text = upperInput;
            }
            SetTooltipVisible(true);
        }

        void OnObjectiveProgressedHandler(ObjectivesProgressedMessage message)
        {
            // A null objective clears the tracker, and bumping the version also drops any title
            // still waiting to be added.
            if (message.newObjective == null)
            {
                objectiveStateVersion++;
                RemoveAllLines();
                return;
            }

            if (objectiveList.childCount > 0)
            {
                // Only the first line is completed. The new title is added once that line has
                // animated out and a further 500 ms has passed.
                var firstItem = objectiveList.Children().First();
                CompleteObjective(firstItem, () =>
                {
                    int scheduledVersion = ++objectiveStateVersion;

                    objectiveList.schedule.Execute(() =>
                    {
                        // Example: completing line A schedules title B with version 3. If a null
                        // message arrives within the 500 ms, the version becomes 4 and B is not
                        // added.
                        if (objectiveStateVersion != scheduledVersion)
                        {
                            return;
                        }

                        AddObjectiveLine(message.newObjective.m_Title);
                    }).ExecuteLater(500);
                });
            }
            else
            {
                AddObjectiveLine(message.newObjective.m_Title);
            }
        }

        public void AddObjectiveLine(string text)
        {
            var objectiveItem = objectiveLineTemplate.Instantiate();

            var objectiveText = objectiveItem.Q<Label>("objective-text");
            string upperText = text.ToUpper();
            objectiveText.text = upperText;

            objectiveList.Add(objectiveItem);

            var objectiveLine = objectiveItem.Q<VisualElement>("objective-line");
            if (objectiveLine != null)
            {
                objectiveLine.RemoveFromClassList("objective-item-empty");
                objectiveLine.AddToClassList("objective-item");
            }
        }

        private void RemoveAllLines()
        {
            objectiveList.Clear();
        }

        /// <summary>
        /// Swapping the checkbox classes starts its USS transition. The line is removed 500 ms
        /// after the first TransitionEndEvent reaches the checkbox, or at once if there is no
        /// checkbox.
        /// </summary>
        private void CompleteObjective(VisualElement completedLine, Action onCompleted = null)
        {
            var checkBox = completedLine.Q<VisualElement>("objective-checkbox");
            if (checkBox != null)
            {
                checkBox.RemoveFromClassList("checkbox");
                checkBox.AddToClassList("checkbox-complete");

                // Declared before it is assigned so the lambda can unregister itself, which makes
                // it run once even when several properties transition.
                EventCallback<TransitionEndEvent> transitionEvent = null;
                transitionEvent = evt =>
                {
                    checkBox.UnregisterCallback(transitionEvent, TrickleDown.NoTrickleDown);

                    checkBox.schedule.Execute(() =>
                    {
                        RemoveObjectiveLine(completedLine, onCompleted);
                    }).ExecuteLater(500);
                };

                checkBox.RegisterCallback(transitionEvent, TrickleDown.NoTrickleDown);
            }
            else
            {
                RemoveObjectiveLine(completedLine, onCompleted);
            }
        }

        /// <summary>
        /// When the line or its objective-line element is missing, onRemoved runs at once.
        /// Otherwise it runs after the fade transition ends and the whole template instance is
        /// taken off the list.
        /// </summary>
        public void RemoveObjectiveLine(VisualElement lineToRemove, Action onRemoved = null)
        {
            if (lineToRemove != null)
            {
                var lineContainer = lineToRemove.Q<VisualElement>("objective-line");
                if (lineContainer != null)
                {
                    lineContainer.RemoveFromClassList("objective-item");
                    lineContainer.AddToClassList("objective-item-empty");
                    EventCallback<TransitionEndEvent> transitionEvent = null;
                    transitionEvent = evt =>
                    {
                        lineContainer.UnregisterCallback(transitionEvent, TrickleDown.NoTrickleDown);
                        objectiveList.Remove(lineToRemove);
                        onRemoved?.Invoke();
                    };
                    lineContainer.RegisterCallback(transitionEvent, TrickleDown.NoTrickleDown);
                }
                else
                {
                    onRemoved?.Invoke();
                }
            }
            else
            {
                onRemoved?.Invoke();
            }
        }

        /// <summary>
        /// A non-null interactable marks the reticule active, and null returns it to the base look.
        /// </summary>
        void OnTargetChangedHandler(NewTargetInteractableMessage inMessage)
        {
            if (inMessage.Interactable != null)
            {
                reticule.RemoveFromClassList("reticule-base");
                reticule.AddToClassList("reticule-active");
            }
            else
            {
                reticule.RemoveFromClassList("reticule-active");
                reticule.AddToClassList("reticule-base");
            }
        }
    }
}
