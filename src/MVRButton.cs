/*
 * Screen button that raises pressed, released and click events from touches or bound keys, polled
 * in Update while enabled. The active press is tracked in pressed: a touch finger id, 1 for key or
 * mouse presses, or -1 when idle. This lets a release be matched to the press that started it. A
 * click fires only on a valid release and can be swallowed once by cancelNextClick. Hit tests use
 * the attached GUITexture, except when the active camera is side-by-side; then the button covers
 * the whole left or right half of the screen.
 */
using UnityEngine;

public class MVRButton : MonoBehaviour
{
		public enum Side
		{
			LEFT, RIGHT
		}

		// Event definitions
		public delegate void onClickDelegate();
		public delegate void onPressedDelegate();
		public delegate void onReleasedDelegate();

		public event onClickDelegate onClick;
		public event onPressedDelegate onPressed;
		public event onReleasedDelegate onReleased;

		public bool cancelNextClick = false;
		private KeyCode[] bindings;
		private GUITexture guiTex;
		/// <summary>
		/// Protected so subclasses overriding Update or Test can read the press state. The value -1
		/// means no press is active.
		/// </summary>
		protected int pressed = -1;
		protected bool isPressed = false;
		private Side side;
		private bool isEnabled = true;

		/// <summary>
		/// Resets the press state, so a press interrupted by deactivating the component does not
		/// carry over when it is enabled again.
		/// </summary>
		private void OnEnable()
		{
			pressed = -1;
			isPressed = false;
		}

		public void SetBindings(KeyCode[] _bindings)
		{
			bindings = _bindings;
		}

		public KeyCode[] GetBindings()
		{
			return bindings;
		}

		public bool IsPressed()
		{
			return isPressed;
		}

		/// <summary>
		/// Unsubscribes each handler taken from the invocation list, leaving all three events
		/// empty. The list is a copy, so the event can be changed while looping over it.
		/// </summary>
		public void ClearDelegates()
		{
			if(onPressed != null)
			{
				
				foreach(System.Delegate d in onPressed.GetInvocationList())
				{
					onPressed -= (onPressedDelegate)d;
				}
			}
			
			if(onReleased != null)
			{
				foreach(System.Delegate d in onReleased.GetInvocationList())
				{
					onReleased -= (onReleasedDelegate)d;
				}
			}
			
			if(onClick != null)
			{
				foreach(System.Delegate d in onClick.GetInvocationList())
				{
					onClick -= (onClickDelegate)d;
				}
			}
		}
		
		public void RemovePressedDelegate(MVRButton.onPressedDelegate d)
		{
			onPressed -= d;
		}
		
		public void RemoveReleasedDelegate(MVRButton.onReleasedDelegate d)
		{
			onReleased -= d;
		}

		public void AddPressedDelegate(MVRButton.onPressedDelegate d)
		{
			onPressed += d;
		}
		
		public void AddReleasedDelegate(MVRButton.onReleasedDelegate d)
		{
			onReleased += d;
		}

		public void AddClickDelegate(MVRButton.onClickDelegate d)
		{
			onClick += d;
		}

		public void SetSide(MVRButton.Side _side)
		{
			side = _side;
		}

		protected virtual void Start()
		{
			guiTex = gameObject.GetComponent<GUITexture>();

			pressed = -1;
		}

		/// <summary>
		/// cancelNextClick swallows exactly one click and then resets itself; the pressed and
		/// released events still fire as usual.
		/// </summary>
		public void Click()
		{
			if(cancelNextClick)
			{
				cancelNextClick = false;
				return;
			}

			if (onClick != null)
				onClick();
		}

		protected virtual bool Test(Vector3 position)
		{
			if(MVRCamera.GetActiveCamera() == null)
			{
				return guiTex.HitTest(position);
			}
			else
			{
				if(MVRCamera.GetActiveCamera().IsSBS())
				{
					// Screen.width / 2 is integer division. On a 1081-pixel-wide screen the split
					// falls at 540, so x = 540 belongs to RIGHT.
					if(((side == Side.LEFT) && (position.x < Screen.width / 2)) || ((side == Side.RIGHT) && (position.x >= Screen.width / 2)))
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return guiTex.HitTest(position);
				}
			}
		}

		private void CheckTouch()
		{
			if (Input.touchCount > 0)
			{
				Debug.Log("botones: " + Input.touchCount + " ("+side+")");
				// While idle, only a touch that began this frame inside the button starts a press,
				// and the first such touch in the list wins.
				if (pressed == -1)
				{
					for (int i = 0; i < Input.touchCount; i++)
					{
						Touch touch = Input.GetTouch(i);
						if (touch.phase == TouchPhase.Began)
						{
							if (Test(touch.position))
							{
								pressed = touch.fingerId;
								isPressed = true;
								if(onPressed != null)
									onPressed();
								break;
							}
						}
					}
				} else
				{
					for (int i = 0; i < Input.touchCount; i++)
					{
						Touch touch = Input.GetTouch(i);
						// While pressed, only the tracked finger matters. Ending or cancelling it
						// anywhere ends the press and fires onReleased. A click needs an Ended
						// phase over the button, so a cancelled touch or a finger that slid off
						// never clicks.
						if (touch.fingerId == pressed && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled))
						{
							if (touch.phase == TouchPhase.Ended && Test(touch.position))
								Click();
							pressed = -1;
							isPressed = false;
							if(onReleased != null)
								onReleased();
							break;
						}
					}
				}
			}
		}
		
		private void SetPressed()
		{
			// Key and mouse presses store 1 as a marker; for them, only the difference between -1
			// and any other value matters.
			pressed = 1;
			isPressed = true;
			if(onPressed != null)
				onPressed();
		}

		private void SetReleased()
		{
			pressed = -1;
			isPressed = false;
			if(onReleased != null)
				onReleased();
		}

		private void CheckBindings()
		{
			if (bindings != null)
			{
				// A key-down on any binding starts a press, and the scan stops at the first match.
				foreach (KeyCode kc in bindings)
				{
					if (Input.GetKeyDown(kc))
					{
						SetPressed();
						break;
					}
				}
				
				foreach (KeyCode kc in bindings)
				{
					if (Input.GetKeyUp(kc))
					{
						// A key release clicks without any hit test, but only while a press is
						// active; a key-up while idle does nothing.
						if (pressed != -1)
						{
							Click();
							SetReleased();
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// A mouse press needs a hit on the button. The release always ends an active press, but
		/// clicks only if the pointer is still over the button.
		/// </summary>
		private void CheckMouse()
		{
			if (Input.GetMouseButtonDown(0))
			{
				if (Test(Input.mousePosition))
				{
					SetPressed();
				}
			}
			if (Input.GetMouseButtonUp(0))
			{
				if (pressed != -1)
				{
					if (Test(Input.mousePosition))
					{
						Click();
					}
					
					SetReleased();
				}
			}
		}

		/// <summary>
		/// Select sets the texture alpha to 0.5 and Deselect sets it to 0.25, keeping the RGB
		/// values; without a GUITexture both do nothing.
		/// </summary>
		public void Select()
		{
			if (guiTex != null)
			{
				Color color = guiTex.color;
				guiTex.color = new Color(color.r, color.g, color.b, 0.5f);
			}
		}

		public void Deselect()
		{
			if (guiTex != null)
			{
				Color color = guiTex.color;
				guiTex.color = new Color(color.r, color.g, color.b, 0.25f);
			}
		}

		protected virtual void Update()
		{
			// Disable only stops polling. Unlike OnEnable, it leaves isPressed and pressed as they
			// were.
			if(isEnabled)
			{
				CheckTouch();
				CheckBindings();
			}
		}
		
		public void Enable()
		{
			isEnabled = true;
		}
		
		public void Disable()
		{
			isEnabled = false;
		}
}
