namespace Infragistics.WebUI.WebDropDown
{	
	/// <summary>
	/// Specifies the visual expansion between the showing and hiding of the control's contents.
	/// </summary>
	/// <remarks>
	/// <p class="body">You can use this enumeration to set the value the 
	/// <see cref="iDropDown.ExpansionEffect"/> property to specify 
	/// the visual effect to use during the expansion and recoil of the data elements for a DropDown control. </p>
	/// <p class="body"><b>Note:</b> This data can only be viewed where the management of the client is using a IE4 or higher. </p>
	/// </remarks>
	/// <seealso cref="iDropDown.ExpansionEffect"/>
	/// <seealso cref="iDropDown.ExpansionEffectDuration"/>
	public enum ExpandEffectType
	{
		///	<summary>
		///	The expansion effect type is not set.    
		///	</summary>       
		NotSet				= 0,
		///	<summary>
		///	The fade effect is used.       
		///	</summary>		
		Fade				= 1,
		///	<summary>
		///	The iris effect is used.      
		///	</summary>
		Iris				= 2,
		///	<summary>
		///	The slide effect is used.       
		///	</summary>
		Slide				= 3,
		///	<summary>
		///	The random dissolve effect is used.      
		///	</summary>
		RandomDissolve		= 4,
		///	<summary>
		///	The gradient wipe effect is used.      
		///	</summary>
		GradientWipe		= 5,
		///	<summary>
		///	The pixlate effect is used.     
		///	</summary>
		Pixelate			= 6

	}
}
