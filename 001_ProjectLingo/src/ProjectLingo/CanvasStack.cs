/*
 * Keeps a stack of canvases where only the top one is enabled. Pushing hides the current top and
 * shows the new canvas, and popping hides the removed canvas and re-enables the one beneath. The
 * scaler and raycaster fields are only held here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ProjectLingo 
{
    public class CanvasStack : MonoBehaviour
    {
        public UnityEngine.UI.CanvasScaler CanvasScaler;
        public UnityEngine.UI.GraphicRaycaster GraphicRaycaster;

        private Stack<Canvas> Stack;

        private CanvasStack()
        {
            Stack = new Stack<Canvas>();
        }

        public void PushStack(Canvas canvas)
        {
            // The count check matters because Stack.Peek throws on an empty stack. PopStack has
            // the same precondition and needs at least one canvas.
            if (GetStackCount() > 0)
            {
                Peek().enabled = false;
            }
            Stack.Push(canvas);
            canvas.enabled = true;
        }

        public Canvas PopStack()
        {
            Canvas canvas = Stack.Pop();
            canvas.enabled = false;
            if (GetStackCount() > 0)
            {
                Peek().enabled = true;
            }
            return canvas;
        }

        public int GetStackCount()
        {
            return Stack.Count;
        }

        public void Clear()
        {
            Stack.Clear();
        }

        public Canvas Peek()
        {
            return Stack.Peek();
        }

        public bool Contains(Canvas canvas)
        {
            return Stack.Contains(canvas);
        }
    }
}
