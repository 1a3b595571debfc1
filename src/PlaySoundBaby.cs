/*
 * Plays a piano key when pressed and swaps its sprite by code. Code 1–4 picks the white-left,
 * white-middle, white-right or black sprite family. OnPress switches between the _pressed and
 * _normal sprite names.
 */
using UnityEngine;

public class PlaySoundBaby : MonoBehaviour {
    /// <summary>
    /// 1 - white left, 2 - white middle, 3 - white right, 4 - black
    /// </summary>
    public int code;
            void Start()
        {
            
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Play restarts the clip from the beginning on every press. Any other code plays the sound
        /// without changing the sprite.
        /// </summary>
        void KeyPressedSuper()
        {
        	GetComponent<AudioSource>().Play();
            
            if (code == 1)
        	{
                GetComponent<UISprite>().spriteName = "btn_pi-key-white-1_pressed";
            }
        	
        	if (code == 2)
        	{
               GetComponent<UISprite>().spriteName = "btn_pi-key-white-2_pressed";
            }
        	
        	if (code == 3)
        	{
                 GetComponent<UISprite>().spriteName = "btn_pi-key-white-3_pressed";
            }
        	
        	if (code == 4)
        	{
                 GetComponent<UISprite>().spriteName = "btn_pi-key-black_pressed";
            }
        }

        /// <summary>
        /// Only the sprite is restored; the sound is not stopped on release and plays to its end.
        /// </summary>
        void KeyPressedSuperFalse()
        {
            if (code == 1)
        	{
                 GetComponent<UISprite>().spriteName = "btn_pi-key-white-1_normal";
            }
        	if (code == 2)
        	{
                 GetComponent<UISprite>().spriteName = "btn_pi-key-white-2_normal";
            }
        	if (code == 3)
        	{
                 GetComponent<UISprite>().spriteName = "btn_pi-key-white-3_normal";
            }
        	if (code == 4)
        	{
                GetComponent<UISprite>().spriteName = "btn_pi-key-black_normal";
            }
        }

        void OnPress(bool pressed)
        {
            if (pressed)
            {
                KeyPressedSuper();
            }
            else
            {
                KeyPressedSuperFalse();
            }
        }
}
