/*
 * Contract for objects the player can interact with, supplying their on-screen texts.
 */
using UnityEngine;

public interface IInteractable
{
    public string InteractionMessage { get; }
    public string InteractionPrompt { get; }
    public void Interact(ProjectLingo.PlayerCharacterController playerCharachter);
}
