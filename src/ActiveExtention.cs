/*
 * Extension methods on Unity components that switch Renderer and Collider or Collider2D flags,
 * GameObject active state and Animator playback. Most toggles look each kind of component up on
 * the same GameObject and skip any kind that is missing, so calling them on an object without a
 * renderer or collider does nothing for that kind. Hiding differs from deactivating: Show, Hide,
 * Enable and Disable leave the object active and its scripts running, while SetActive switches the
 * whole GameObject and its children off. SetEnable and IsEnable reach any component's boolean
 * enabled property through reflection.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Reflection;

public static class ActiveExtention {

	/// <summary>
	/// Only the Button component's enabled flag changes, so the button stops reacting while its
	/// GameObject stays active and visible.
	/// </summary>
	public	static void ButtonOn(this Button _this) {
		_this.enabled = true;	
	}

	public static void ButtonOff(this Button _this){
		_this.enabled = false;
	}


	/// <summary>
	/// Each kind is checked on its own, so an object with a SpriteRenderer and a BoxCollider2D gets
	/// both turned on while the missing 3D Collider is skipped. GetComponent returns only the first
	/// component of a kind, so a second renderer or collider on the same object keeps its state.
	/// </summary>
	public static void Enable( this GameObject _this ) {
		// GameObject が Rendererを持っていたら
		if ( _this.GetComponent<Renderer>() != null ) {
			// Enable = true
			_this.GetComponent<Renderer>().enabled = true;
		}
		// GameObject が Colliderを持っていたら
		if ( _this.GetComponent<Collider>() != null ) {
			// Enable = true
			_this.GetComponent<Collider>().enabled = true;
		}
		// GameObject が Collider 2Dを持っていたら
		if ( _this.GetComponent<Collider2D>() != null ) {
			// Enable = true
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}

	/// <summary>
	/// The object stays active, so its scripts keep running while it is invisible and ignored by
	/// physics.
	/// </summary>
	public static void Disable( this GameObject _this ) {
		// GameObject が Rendererを持っていたら
		if ( _this.GetComponent<Renderer>() != null ) {
			// Enable = false
			_this.GetComponent<Renderer>().enabled = false;
		}
		// GameObject が Colliderを持っていたら
		if ( _this.GetComponent<Collider>() != null ) {
			// Enable = false
			_this.GetComponent<Collider>().enabled = false;
		}
		// GameObject が Collider 2Dを持っていたら
		if ( _this.GetComponent<Collider2D>() != null ) {
			// Enable = false
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}
	//Transform
	public static void Enable( this Transform _this ) {
		// GameObject が Rendererを持っていたら
		if ( _this.GetComponent<Renderer>() != null ) {
			// Enable = true
			_this.GetComponent<Renderer>().enabled = true;
		}
		// GameObject が Colliderを持っていたら
		if ( _this.GetComponent<Collider>() != null ) {
			// Enable = true
			_this.GetComponent<Collider>().enabled = true;
		}
		// GameObject が Collider 2Dを持っていたら
		if ( _this.GetComponent<Collider2D>() != null ) {
			// Enable = true
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}

	/// <summary>
	/// Component.GetComponent searches the Transform's own GameObject, so the Transform overloads
	/// behave like the GameObject ones; children are not touched.
	/// </summary>
	public static void Disable( this Transform _this ) {
		// GameObject が Rendererを持っていたら
		if ( _this.GetComponent<Renderer>() != null ) {
			// Enable = false
			_this.GetComponent<Renderer>().enabled = false;
		}
		// GameObject が Colliderを持っていたら
		if ( _this.GetComponent<Collider>() != null ) {
			// Enable = false
			_this.GetComponent<Collider>().enabled = false;
		}
		// GameObject が Collider 2Dを持っていたら
		if ( _this.GetComponent<Collider2D>() != null ) {
			// Enable = false
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}


	/// <summary>
	/// Returns false both when the object has no Renderer and when its Renderer is disabled, so
	/// callers cannot tell these two cases apart.
	/// </summary>
	public static bool isRenderer( this GameObject _this )
	{
		if(_this.GetComponent<Renderer>()!=null && _this.GetComponent<Renderer>().enabled)
		{
			return true;
		}

		return false;
	}

	public static bool isRenderer( this Transform _this )
	{
		if(_this.GetComponent<Renderer>()!=null && _this.GetComponent<Renderer>().enabled)
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Reads only the renderer's own flag; it can report true while the GameObject is inactive and
	/// nothing is drawn.
	/// </summary>
	public static bool IsShow( this SpriteRenderer _this ) {
		return _this.enabled;
	}

	public static bool isEnable( this SpriteRenderer _this )
	{
		return _this.enabled;
	}

	/// <summary>
	/// activeSelf is the object's own flag, so this returns true even when an inactive parent keeps
	/// the object out of the scene.
	/// </summary>
	public static bool ActiveSelf( this Transform _this )
	{
		return _this.gameObject.activeSelf;
	}

	public static bool ActiveSelf( this SpriteRenderer _this )
	{
		return _this.gameObject.activeSelf;
	}

	public static bool ActiveSelf( this Light _this )
	{
		return _this.gameObject.activeSelf;
	}


	/// <summary>
	/// Covers every MonoBehaviour; Transform, SpriteRenderer and Light are not MonoBehaviours,
	/// which is why they have their own overloads.
	/// </summary>
	public static bool ActiveSelf<T>( this T _this ) where T : MonoBehaviour {

		return _this.gameObject.activeSelf;
	}

	/// <summary>
	/// The Animator is enabled first because a disabled Animator does not update, so the requested
	/// state would not run.
	/// </summary>
	public static void PlayAnime( this Animator _this, string _name ) {
		if( !_this.enabled ) {
			_this.enabled = true;
		}
		_this.Play( _name );
	}

	/// <summary>
	/// Unity's overloaded == treats destroyed components as null, so a missing or destroyed
	/// collider is skipped instead of throwing.
	/// </summary>
	public static void Enable( this Collider2D _this ) {
		if( _this != null ) {
			_this.enabled = true;
		}
	}


	public static void Disable( this Collider2D _this ) {
		if( _this != null ) {
			_this.enabled = false;
		}
	}

	//SetActive
	public static void SetActive<T>( this T _this, bool active ) where T : MonoBehaviour { 
		// Deactivating the GameObject also stops this script's updates and hides every child,
		// unlike Hide, which turns only the renderer off.
		_this.gameObject.SetActive(active);
	}

	public static void SetActive( this Transform _this, bool active ) { 
		_this.gameObject.SetActive(active);
	}

	public static void SetActive( this SpriteRenderer _this, bool active ) { 
		_this.gameObject.SetActive(active);
	}

	public static void SetActive( this Light _this, bool active ) { 
		_this.gameObject.SetActive(active);
	}

	/// <summary>
	/// GetComponent&lt;Renderer&gt; returns the first Renderer on the object, which exists whenever
	/// the SpriteRenderer itself does, so no null check is made for it.
	/// </summary>
	public static void Enable( this SpriteRenderer _this )
	{
		_this.GetComponent<Renderer>().enabled = true;
		// GameObject が Colliderを持っていたら
		if ( _this.GetComponent<Collider>() != null ) {
			// Enable = true
			_this.GetComponent<Collider>().enabled = true;
		}
		// GameObject が Collider 2Dを持っていたら
		if ( _this.GetComponent<Collider2D>() != null ) {
			// Enable = true
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}

	public static void Disable( this SpriteRenderer _this )
	{
		_this.GetComponent<Renderer>().enabled = false;
		// GameObject が Colliderを持っていたら
		if ( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = false;
		}
		// GameObject が Collider 2Dを持っていたら
		if ( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}

	/// <summary>
	/// The Renderer is looked up on the component's GameObject, so calling this on any script shows
	/// its sibling renderer; colliders keep their state, unlike Enable.
	/// </summary>
	public static void Show<T>( this T _this ) where T : Component{
		var rend = _this.gameObject.GetComponent<Renderer>();
		if( rend != null )
		{
			rend.enabled = true;
		}
	}
	
	public static void Hide<T>( this T _this ) where T : Component{
		var rend = _this.gameObject.GetComponent<Renderer>();
		if( rend != null )
		{
			rend.enabled = false;
		}
	}

	public static void Show( this GameObject _this ) {
		// GameObject が Rendererを持っていたら
		if ( _this.GetComponent<Renderer>() != null ) {
			// Enable = true
			_this.GetComponent<Renderer>().enabled = true;
		}
	}

	public static void Hide( this GameObject _this ) {
		// GameObject が Rendererを持っていたら
		if ( _this.GetComponent<Renderer>() != null ) {
			// Enable = false
			_this.GetComponent<Renderer>().enabled = false;
		}
	}

	public static void Show( this Transform _this ) {
		// GameObject が Rendererを持っていたら
		if ( _this.gameObject.GetComponent<Renderer>() != null ) {
			// Enable = true
			_this.gameObject.GetComponent<Renderer>().enabled = true;
		}
	}

	public static void Hide( this Transform _this ) {
		// GameObject が Rendererを持っていたら
		if ( _this.gameObject.GetComponent<Renderer>() != null ) {
			// Enable = false
			_this.gameObject.GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Acts on this renderer directly, not on the first Renderer found on the object.
	/// </summary>
	public static void Show( this SpriteRenderer _this ) {
		_this.enabled = true;
	}
	
	public static void Hide( this SpriteRenderer _this ) {
		_this.enabled = false;
	}

	/// <summary>
	/// Turns colliders on and leaves renderers alone; InVailCollider is the reverse.
	/// </summary>
	public static void VailCollider(this Transform _this) {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = true;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}
	
	public static void VailCollider(this GameObject _this) {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = true;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}

	public static void VailCollider(this SpriteRenderer _this){
	 if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = true;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}

	public static void VailCollider<T>(this T _this) where T : MonoBehaviour {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = true;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}

	public static void InVailCollider<T>(this T _this) where T : MonoBehaviour {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = false;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}

	/// <summary>
	/// Disables the first Collider and Collider2D of each element in index order; an empty list
	/// does nothing.
	/// </summary>
	public static void InVailBtnCollider<T>(this System.Collections.Generic.List<T> _this) where T : MonoBehaviour {
		for( int i = 0; i < _this.Count; i++ ) {
			if( _this[i].GetComponent<Collider>() != null ) {
				_this[i].GetComponent<Collider>().enabled = false;
			}
			
			if( _this[i].GetComponent<Collider2D>() != null ) {
				_this[i].GetComponent<Collider2D>().enabled = false;
			}
		}
	}

	/// <summary>
	/// A separate overload is needed because SpriteRenderer is not a MonoBehaviour and fails the
	/// generic constraint.
	/// </summary>
	public static void InVailBtnCollider( this System.Collections.Generic.List<SpriteRenderer> _this ) {
		for( int i = 0; i < _this.Count; i++ ) {
			if( _this[i].GetComponent<Collider>() != null ) {
				_this[i].GetComponent<Collider>().enabled = false;
			}
			
			if( _this[i].GetComponent<Collider2D>() != null ) {
				_this[i].GetComponent<Collider2D>().enabled = false;
			}
		}
	}
	
	public static void ColliderOn(this GameObject _this) {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = true;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}
	
	public static void ColliderOff(this GameObject _this) {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = false;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}

	/// <summary>
	/// Each collider is fetched once and the reference reused, instead of calling GetComponent
	/// twice per kind.
	/// </summary>
	public static void ColliderOn<T>(this T _this) where T : Component{
		var box = _this.gameObject.GetComponent<Collider>();
		var box2d = _this.gameObject.GetComponent<Collider2D>();
		
		if( box != null ) {
			box.enabled = true;
		}
		
		if( box2d != null ) {
			box2d.enabled = true;
		}
	}
	
	public static void ColliderOff<T>(this T _this) where T : Component{
		var box = _this.gameObject.GetComponent<Collider>();
		var box2d = _this.gameObject.GetComponent<Collider2D>();
		
		if( box != null ) {
			box.enabled = false;
		}
		
		if( box2d != null ) {
			box2d.enabled = false;
		}
	}


	public static void InVailCollider( this SpriteRenderer _this ) {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = false;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}

	public static void InVailCollider(this Transform _this) {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = false;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}

	public static void InVailCollider(this GameObject _this) {
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = false;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}

	/// <summary>
	/// A white tint multiplies every channel by 1, so the sprite shows its own colours, and its
	/// colliders are turned back on.
	/// </summary>
	public static void Vaild(this SpriteRenderer _this) {
		_this.color = Color.white;
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = true;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = true;
		}
	}

	/// <summary>
	/// Gray is (0.5, 0.5, 0.5, 1), so the tint halves each colour channel: a pixel (1.0, 0.8, 0.6)
	/// shows as (0.5, 0.4, 0.3) with alpha kept. Colliders go off so the sprite no longer takes
	/// collider hits.
	/// </summary>
	public static void Invaild( this SpriteRenderer _this ) {
		_this.color = Color.gray;
		if( _this.GetComponent<Collider>() != null ) {
			_this.GetComponent<Collider>().enabled = false;
		}
		
		if( _this.GetComponent<Collider2D>() != null ) {
			_this.GetComponent<Collider2D>().enabled = false;
		}
	}

	/// <summary>
	/// Reflection looks for a public bool property named enabled on the runtime type, inherited
	/// ones included, as on Behaviour, Renderer and Collider. Null or destroyed components, and
	/// components without that property such as Transform, are left alone without error.
	/// </summary>
	public static void SetEnable(this Component _this, bool _isEnable)
	{
		if(_this == null)
		{
			return;
		}
		var type = _this.GetType();
		PropertyInfo pi = type.GetProperty("enabled", typeof(bool));
		if(pi == null)
		{
			return;
		}
		pi.SetValue(_this, _isEnable, null);
	}

	/// <summary>
	/// Null or destroyed components and components without an enabled property count as enabled;
	/// for example IsEnable on a Transform returns true.
	/// </summary>
	public static bool IsEnable(this Component _this)
	{
		if(_this == null)
		{
			return true;
		}
		var type = _this.GetType();
		PropertyInfo pi = type.GetProperty("enabled", typeof(bool));
		if(pi == null)
		{
			return true;
		}
		// The cast holds because the property was looked up with return type bool.
		return (bool)pi.GetValue(_this, null);
	}
}
