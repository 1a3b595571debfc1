/*
 * Builds a 12-key piano-style keyboard at start and sends its notes to a pool of sound players.
 * Start clones one template key into seven white and five black keys and anchors them across the
 * parent widget. It gives each key its textures, its clip and an optional key binding, then clones
 * the scene's sounder into twelve slots. Obj_keys and Keyboard hold white keys at 0–6 and black
 * keys at 7–11. Keys_sounds and the help label numbers interleave them instead, so every method
 * maps one order onto the other. Keys call Play_sound and Stop_sound here, and the Update_*
 * methods need Start to have filled Obj_keys first.
 */
using UnityEngine;

public class A12KeysScr : MonoBehaviour {
	//Textures
	///white key texture left off
	public Texture Tex_white_left_off ;
	///white key texture left on
	public Texture Tex_white_left_on ;
	///white key texture middle off
	public Texture Tex_white_middle_off ;
	///white key texture middle on
	public Texture Tex_white_middle_on ;
	///white key texture right off
	public Texture Tex_white_right_off ;
	///white key texture right on
	public Texture Tex_white_right_on ;
	///black key texture off
	public Texture Tex_black_off ;
	///black key texture on
	public Texture Tex_black_on ;
	///black key width (0-1)
	public float V_black_size_x = 0.5f;
	///black key height (0-1)
	public float V_black_size_y = 0.5f;
	///keys' sound clips
	public AudioClip[] Keys_sounds = new AudioClip[12];
	//volume, pitch, pan
	///sample's general volume
	public float V_volume=1;
	///sample's general pitch
	public float V_pitch = 1;
	///sample's general pan
	public float V_pan;
	
	//keyboard
	///is working keyboard?
	public bool isKeyboard = true;
	///keyboard input
	public KeyCode[] Keyboard = new KeyCode[] { KeyCode.A, KeyCode.S, KeyCode.D, KeyCode.F, KeyCode.G, KeyCode.H, KeyCode.J, KeyCode.W, KeyCode.E, KeyCode.T, KeyCode.Y, KeyCode.U };
	//Testing Keyboard
	///force keyboard and help panel on
	public bool isKeyboard_test;

	///keys
	private GameObject[] Obj_keys = new GameObject[12];
	///sounders
	private GameObject[] Obj_sounder = new GameObject[12];
	///sound counter
	private int V_snd_num = 0;
	
	//sounder settings
	public bool isLoops;
	
	//-------------------MODIFICATIONS----------------------------------------
	
	//Add
	///Update keyboard keys
	public void Update_keyboards(KeyCode[] KeyCodes){
		// KeyCodes needs at least 12 entries, in the same white-then-black order as Keyboard; with
		// fewer, it throws partway through.
		for(int i=0;i<12;i++){
			Keyboard[i]=KeyCodes[i];
			// Writes straight into each key's A12KeysKeyboard, so the new binding is read on that
			// key's next Update even if keyboard control was off at Start.
			Obj_keys[i].GetComponent<A12KeysKeyboard>().V_key=Keyboard[i];	
		}
		
		//Update help labels
		Transform Help_anchor = transform.FindChild("12Keys_anchor_Help").FindChild("12Keys_anchor_HelpPanel");
		// A label's number is the key's Keys_sounds index plus one; for example Keyboard[7], the
		// first black key, plays Keys_sounds[1] and goes to Label_2. Labels are rewritten even
		// when isKeyboard is false.
		Help_anchor.FindChild("Label_1").gameObject.GetComponent<UILabel>().text = Keyboard[0].ToString();
		Help_anchor.FindChild("Label_3").gameObject.GetComponent<UILabel>().text = Keyboard[1].ToString();
		Help_anchor.FindChild("Label_5").gameObject.GetComponent<UILabel>().text = Keyboard[2].ToString();
		Help_anchor.FindChild("Label_6").gameObject.GetComponent<UILabel>().text = Keyboard[3].ToString();
		Help_anchor.FindChild("Label_8").gameObject.GetComponent<UILabel>().text = Keyboard[4].ToString();
		Help_anchor.FindChild("Label_10").gameObject.GetComponent<UILabel>().text = Keyboard[5].ToString();
		Help_anchor.FindChild("Label_12").gameObject.GetComponent<UILabel>().text = Keyboard[6].ToString();
		Help_anchor.FindChild("Label_2").gameObject.GetComponent<UILabel>().text = Keyboard[7].ToString();
		Help_anchor.FindChild("Label_4").gameObject.GetComponent<UILabel>().text = Keyboard[8].ToString();
		Help_anchor.FindChild("Label_7").gameObject.GetComponent<UILabel>().text = Keyboard[9].ToString();
		Help_anchor.FindChild("Label_9").gameObject.GetComponent<UILabel>().text = Keyboard[10].ToString();
		Help_anchor.FindChild("Label_11").gameObject.GetComponent<UILabel>().text = Keyboard[11].ToString();
	}
	
	//Add
	///Update keys' sounds
	public void Update_key_sounds(AudioClip[] V_new_audio){
		// V_new_audio uses Keys_sounds order, mapped as in Start: white keys take 0, 2, 4, 5, 7,
		// 9, 11 and black keys take 1, 3, 6, 8, 10. SetClip only stores the clip, so the change is
		// heard from the next press.
		Obj_keys[0].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[0]);	
		Obj_keys[1].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[2]);	
		Obj_keys[2].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[4]);	
		Obj_keys[3].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[5]);	
		Obj_keys[4].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[7]);	
		Obj_keys[5].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[9]);	
		Obj_keys[6].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[11]);	
		Obj_keys[7].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[1]);	
		Obj_keys[8].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[3]);	
		Obj_keys[9].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[6]);	
		Obj_keys[10].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[8]);	
		Obj_keys[11].GetComponent<A12KeysKeyScr>().SetClip(V_new_audio[10]);
	}
	
	//Add
	///Update key sprites
	public void Update_key_textures(Texture[] V_new_tex){
		// V_new_tex needs eight entries as on/off pairs: 0–1 for keys 0 and 3, 2–3 for keys 1, 4
		// and 5, 4–5 for keys 2 and 6, and 6–7 for all black keys. Each key shows the pair on its
		// next FixedUpdate, picking on or off by whether it is pressed.
		Obj_keys[0].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[0],V_new_tex[1]);	
		Obj_keys[1].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[2],V_new_tex[3]);	
		Obj_keys[2].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[4],V_new_tex[5]);	
		Obj_keys[3].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[0],V_new_tex[1]);	
		Obj_keys[4].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[2],V_new_tex[3]);	
		Obj_keys[5].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[2],V_new_tex[3]);	
		Obj_keys[6].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[4],V_new_tex[5]);	
		Obj_keys[7].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[6],V_new_tex[7]);	
		Obj_keys[8].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[6],V_new_tex[7]);	
		Obj_keys[9].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[6],V_new_tex[7]);	
		Obj_keys[10].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[6],V_new_tex[7]);	
		Obj_keys[11].GetComponent<A12KeysKeyScr>().SetTextures(V_new_tex[6],V_new_tex[7]);
	}
	
	///Play_sound
	public void Play_sound(AudioClip sound){
		// Sounders are handed out in rotation, not per key, so up to twelve notes can overlap. A
		// slot that is still playing counts down a few Update frames in ScrPlay before it switches
		// clip.
		Obj_sounder[V_snd_num].GetComponent<A12KeysSounderScr>().ScrPlay(sound);
		V_snd_num++;
		// Wraps after the last slot: with twelve sounders, the note after slot 11 goes to slot 0.
		if(V_snd_num>=Obj_sounder.Length){
			V_snd_num=0;
		}	
	}
	
	///Stop_sound
	public void Stop_sound(AudioClip sound){
		// Stops every sounder that holds this clip, so two keys sharing a clip cut each other off.
		// Sounders already waiting to stop are skipped, because calling ScrPlay again would
		// restart their countdown.
		for(int i=0;i<Obj_sounder.Length;i++){
			if(Obj_sounder[i].GetComponent<AudioSource>().clip==sound && Obj_sounder[i].GetComponent<A12KeysSounderScr>().isStop_sv==false){
				// On a playing sounder this queues a switch to no clip, and PlayClip then does not
				// start playback. On an idle one the clip is cleared at once.
				Obj_sounder[i].GetComponent<A12KeysSounderScr>().ScrPlay(null);
			}
		}
	}
	
	//-----------------------STANDARD--------------------------------------
	
	void Start () {
		//keyboard off by default
		if (isKeyboard == true)
		{
			// Keyboard control stays off unless isKeyboard_test is set, whatever isKeyboard says
			// in the Inspector. This decides both the key bindings and whether the help panel is
			// shown.
			isKeyboard = false;
		}
		
		//testing - keep keyboard on
		if(isKeyboard_test==true){
			isKeyboard=true;
		}
		
		//generating keys
		GameObject target=transform.FindChild("12Keys_anchor").gameObject;
		// The template key is cloned for all twelve keys and destroyed at the end of Start, so
		// nothing should hold on to it afterwards.
		GameObject original= target.transform.FindChild("12Keys_key").gameObject;
		//
		float num = 1f/7f;
		//GENERATE WHITE KEYS
		for(int i=0;i<7;i++){
			GameObject cube= (GameObject)Instantiate(original, Vector3.zero, Quaternion.identity);
			Obj_keys[i]=cube;
			cube.transform.parent=target.transform;
			cube.transform.localScale=new Vector3(1,1,1);
			//
			cube.GetComponent<UITexture>().SetAnchor(target.transform);
			// Each white key spans one seventh of the anchor width, widened by 0.003 on each side.
			// For i = 2 it runs from 2/7 − 0.003 ≈ 0.283 to 3/7 + 0.003 ≈ 0.432, so neighbouring
			// keys overlap by 0.006.
			cube.GetComponent<UITexture>().leftAnchor.relative=i*num;
			cube.GetComponent<UITexture>().leftAnchor.relative-=0.003f;
			cube.GetComponent<UITexture>().rightAnchor.relative=(i+1)*num;
			cube.GetComponent<UITexture>().rightAnchor.relative+=0.003f;
			cube.GetComponent<UITexture>().bottomAnchor.relative=0;
			cube.GetComponent<UITexture>().topAnchor.relative=1;
			//keyboard
			if(isKeyboard==true){
				// White keys bind Keyboard[0..6]; with keyboard control off, V_key keeps the
				// template's value.
				cube.GetComponent<A12KeysKeyboard>().V_key=Keyboard[i];
			}
			//white-left
			if(i==0 || i==3){
				// Keys 0 and 3 have a black key only on their right, keys 1, 4 and 5 on both
				// sides, and keys 2 and 6 only on their left. collider1 is trimmed by half a black
				// key's width on each side that has one.
				cube.GetComponent<UITexture>().mainTexture=Tex_white_left_off;
				cube.GetComponent<A12KeysKeyScr>().SetTexOn(Tex_white_left_on);
				//
				cube.transform.FindChild("12Keys_key_collider1").GetComponent<UISprite>().rightAnchor.relative=1-V_black_size_x/2;
				cube.transform.FindChild("12Keys_key_collider2").GetComponent<UISprite>().topAnchor.relative=1-V_black_size_y;
			//white-middle
			}else if(i==1 || i==4 || i==5){
				cube.GetComponent<UITexture>().mainTexture=Tex_white_middle_off;
				cube.GetComponent<A12KeysKeyScr>().SetTexOn(Tex_white_middle_on);
				//
				cube.transform.FindChild("12Keys_key_collider1").GetComponent<UISprite>().leftAnchor.relative=V_black_size_x/2;
				cube.transform.FindChild("12Keys_key_collider1").GetComponent<UISprite>().rightAnchor.relative=1-V_black_size_x/2;
				cube.transform.FindChild("12Keys_key_collider2").GetComponent<UISprite>().topAnchor.relative=1-V_black_size_y;
			//white-right
			}else if(i==2 || i==6){
				cube.GetComponent<UITexture>().mainTexture=Tex_white_right_off;
				cube.GetComponent<A12KeysKeyScr>().SetTexOn(Tex_white_right_on);
				//
				cube.transform.FindChild("12Keys_key_collider1").GetComponent<UISprite>().leftAnchor.relative=V_black_size_x/2;
				cube.transform.FindChild("12Keys_key_collider2").GetComponent<UISprite>().topAnchor.relative=1-V_black_size_y;
			}
			//sound
			if(i==0){
				// White keys take Keys_sounds entries 0, 2, 4, 5, 7, 9 and 11; the black keys take
				// the rest, 1, 3, 6, 8 and 10.
				cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[0]);
			}else if(i==1){
				cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[2]);
			}else if(i==2){
				cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[4]);
			}else if(i==3){
				cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[5]);
			}else if(i==4){
				cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[7]);
			}else if(i==5){
				cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[9]);
			}else if(i==6){
				cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[11]);
			}
		}
		
		//GENERATE BLACK KEYS
		for(int i=0;i<7;i++){
			// Black keys sit on the boundaries after white keys 0, 1, 3, 4 and 5. None follows
			// keys 2 or 6, which gives five black keys.
			if(i!=2 && i!=6){
				GameObject cube= (GameObject)Instantiate(original, Vector3.zero, Quaternion.identity);
				cube.transform.parent=target.transform;
				cube.transform.localScale=new Vector3(1,1,1);
				//
				cube.GetComponent<UITexture>().SetAnchor(target.transform);
				// Each black key is centred on boundary (i+1)/7 and is V_black_size_x of a white
				// key wide. For i = 0 at 0.5 that is 1/7 ± 0.036, about 0.107 to 0.179.
				cube.GetComponent<UITexture>().leftAnchor.relative=(i+1)*num-num*V_black_size_x/2;
				cube.GetComponent<UITexture>().rightAnchor.relative=(i+1)*num+num*V_black_size_x/2;
				// A bottom edge at 1 − V_black_size_y keeps black keys in the top part of the
				// anchor, from 0.5 to 1 by default.
				cube.GetComponent<UITexture>().bottomAnchor.relative=1-V_black_size_y;
				cube.GetComponent<UITexture>().topAnchor.relative=1;
				//keyboard
				if(isKeyboard==true){
					// Black key bindings come from Keyboard[7..11] in left-to-right order.
					if(i==0){
						cube.GetComponent<A12KeysKeyboard>().V_key=Keyboard[7];
					}else if(i==1){
						cube.GetComponent<A12KeysKeyboard>().V_key=Keyboard[8];
					}else if(i==3){
						cube.GetComponent<A12KeysKeyboard>().V_key=Keyboard[9];
					}else if(i==4){
						cube.GetComponent<A12KeysKeyboard>().V_key=Keyboard[10];
					}else if(i==5){
						cube.GetComponent<A12KeysKeyboard>().V_key=Keyboard[11];
					}
				}
				//grafics
				cube.GetComponent<UITexture>().mainTexture=Tex_black_off;
				cube.GetComponent<A12KeysKeyScr>().SetTexOn(Tex_black_on);
				//sound
				if(i==0){
					cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[1]);
				}else if(i==1){
					cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[3]);
				}else if(i==3){
					cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[6]);
				}else if(i==4){
					cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[8]);
				}else if(i==5){
					cube.GetComponent<A12KeysKeyScr>().SetClip(Keys_sounds[10]);
				}
				//save black keys
				if(i==0){
					// Storing black keys at 7–11 keeps Obj_keys lined up with the Keyboard index,
					// which Update_keyboards relies on.
					Obj_keys[7]=cube;
				}else if(i==1){
					Obj_keys[8]=cube;
				}else if(i==3){
					Obj_keys[9]=cube;
				}else if(i==4){
					Obj_keys[10]=cube;
				}else if(i==5){
					Obj_keys[11]=cube;
				}
			}
		}
		
		//help if keyboard supported
		if(isKeyboard==true){
			Transform Help_anchor = transform.FindChild("12Keys_anchor_Help").FindChild("12Keys_anchor_HelpPanel");
			Help_anchor.FindChild("Label_1").gameObject.GetComponent<UILabel>().text = Keyboard[0].ToString();
			Help_anchor.FindChild("Label_3").gameObject.GetComponent<UILabel>().text = Keyboard[1].ToString();
			Help_anchor.FindChild("Label_5").gameObject.GetComponent<UILabel>().text = Keyboard[2].ToString();
			Help_anchor.FindChild("Label_6").gameObject.GetComponent<UILabel>().text = Keyboard[3].ToString();
			Help_anchor.FindChild("Label_8").gameObject.GetComponent<UILabel>().text = Keyboard[4].ToString();
			Help_anchor.FindChild("Label_10").gameObject.GetComponent<UILabel>().text = Keyboard[5].ToString();
			Help_anchor.FindChild("Label_12").gameObject.GetComponent<UILabel>().text = Keyboard[6].ToString();
			Help_anchor.FindChild("Label_2").gameObject.GetComponent<UILabel>().text = Keyboard[7].ToString();
			Help_anchor.FindChild("Label_4").gameObject.GetComponent<UILabel>().text = Keyboard[8].ToString();
			Help_anchor.FindChild("Label_7").gameObject.GetComponent<UILabel>().text = Keyboard[9].ToString();
			Help_anchor.FindChild("Label_9").gameObject.GetComponent<UILabel>().text = Keyboard[10].ToString();
			Help_anchor.FindChild("Label_11").gameObject.GetComponent<UILabel>().text = Keyboard[11].ToString();
		//hide if not supported
		}else{
			// Without keyboard control, the help area's absolute offsets are set to zero and its
			// panel is deactivated, so no key names are shown.
			transform.FindChild("12Keys_anchor_Help").GetComponent<UIWidget>().topAnchor.absolute = 0;
			transform.FindChild("12Keys_anchor_Help").GetComponent<UIWidget>().bottomAnchor.absolute = 0;
			transform.FindChild("12Keys_anchor_Help").FindChild("12Keys_anchor_HelpPanel").gameObject.SetActive(false);
		}
		
		//destroy original key
		Destroy(original);
		
		//generate sounders
		target=transform.FindChild("12Keys_sounder_anchor").gameObject;
		// The sounder already in the scene becomes slot 0 and the source for the clones. It keeps
		// the loop setting it has in the scene unless isLoops turns looping on.
		Obj_sounder[0]=target.transform.FindChild("12Keys_sounder_element").gameObject;
		if(isLoops==true){
			Obj_sounder[0].GetComponent<AudioSource>().loop=true;
		}
		// Clones go under the same anchor as slot 0, so the transform.parent.parent lookup in each
		// sounder reaches this component.
		for(int i=1; i<Obj_sounder.Length ;i++){
			GameObject cube= (GameObject)Instantiate(Obj_sounder[0], Vector3.zero, Quaternion.identity);
			Obj_sounder[i]=cube;
			cube.transform.parent=target.transform;
			cube.transform.localScale=new Vector3(1,1,1);
			//
			if(isLoops==true){
				cube.GetComponent<AudioSource>().loop=true;
			}
		}
	}
	
	/// <summary>
	/// Empty; all behaviour comes from Start and from calls made by the keys.
	/// </summary>
	void Update () {
	}
}
