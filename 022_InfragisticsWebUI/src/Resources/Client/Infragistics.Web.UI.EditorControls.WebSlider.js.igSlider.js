// Infragistics.Web.UI.EditorControls.WebSlider.js.igSlider.js
// The client type of the WebSlider (SliderRunBot sets the descriptor's Type). On submit it
// writes the "<id>:i" field SliderRunBot reads: value|secondary value|enabled|thumb enabled|
// secondary thumb enabled. The values start from the "prop" the server wrote (positions in
// percent of min..max).
Type.registerNamespace("Infragistics.Web.UI");

Infragistics.Web.UI.WebSlider = function(element)
{
	Infragistics.Web.UI.WebSlider.initializeBase(this, [element]);
	this._value = null;
	this._value2 = null;
};

Infragistics.Web.UI.WebSlider.prototype =
{
	initialize: function()
	{
		Infragistics.Web.UI.WebSlider.callBaseMethod(this, "initialize");
		var prop = (this.get_clientOnlyProperty("prop") || "").split("|");
		var min = parseFloat(prop[3]), max = parseFloat(prop[4]);
		this._flags = prop[8] || "111";
		this._value = min + (max - min) * parseFloat(prop[1]) / 100;
		this._value2 = min + (max - min) * parseFloat(prop[2]) / 100;
	},

	get_value: function()
	{
		return this._value;
	},

	set_value: function(value)
	{
		this._value = value;
	},

	get_secondaryValue: function()
	{
		return this._value2;
	},

	set_secondaryValue: function(value)
	{
		this._value2 = value;
	},

	saveClientState: function()
	{
		Infragistics.Web.UI.WebSlider.callBaseMethod(this, "saveClientState");
		var name = this.get_id() + ":i";
		var field = document.getElementsByName(name)[0];
		if (!field)
		{
			field = document.createElement("input");
			field.type = "hidden";
			field.name = name;
			document.forms[0].appendChild(field);
		}
		field.value = this._value + "|" + this._value2 + "|" + this._flags.charAt(2) + "|" + this._flags.charAt(0) + "|" + this._flags.charAt(1);
	}
};

Infragistics.Web.UI.WebSlider.registerClass("Infragistics.Web.UI.WebSlider", ExtenderBase);

if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
