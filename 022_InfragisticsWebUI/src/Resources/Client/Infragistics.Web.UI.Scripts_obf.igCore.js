// Client side of ControlMain (Infragistics.Web.UI.Framework): the behavior the server
// registers for every control (ScriptBehaviorDescriptor "ExtenderBase"). It holds the client
// state the server wrote in "props", records the properties changed on the client, and when
// the form is submitted writes state and changes into the "<id>_clientState" field that
// RunBot.HandleOnInit reads:
// [[[positional properties, occasional properties], objects, collections], [changes, []]]
Type.registerNamespace("Infragistics.Web.UI");

ExtenderBase = function(element)
{
	ExtenderBase.initializeBase(this, [element]);
	this._props = null;
	this._state = null;
	this._changes = {};
	this._changeCount = 0;
};

ExtenderBase.prototype =
{
	get_props: function()
	{
		return this._props;
	},

	set_props: function(value)
	{
		this._props = value;
		this._state = (typeof(value) === "string") ? eval(value) : value;
	},

	// Properties the server wrote for the client only ("c").
	get_clientOnlyProperty: function(name)
	{
		var props = this._state ? this._state[0] : null;
		return (props && props[1] && props[1].c) ? props[1].c[name] : null;
	},

	get_clientProperty: function(index)
	{
		var props = this._state ? this._state[0] : null;
		return (props && props[0]) ? props[0][index] : null;
	},

	// Changes a positional property; the change is sent to the server with the next postback.
	set_clientProperty: function(index, value)
	{
		if (!this._state)
			this._state = [[[], {}]];
		this._state[0][0][index] = value;
		this._changes[this._changeCount++] = [index, value];
	},

	initialize: function()
	{
		ExtenderBase.callBaseMethod(this, "initialize");
		var me = this;
		this._onSubmit = function() { me.saveClientState(); };
		var form = document.forms[0];
		if (form)
			$addHandler(form, "submit", this._onSubmit);
		if (typeof(Sys.WebForms) !== "undefined" && Sys.WebForms.PageRequestManager.getInstance())
			Sys.WebForms.PageRequestManager.getInstance().add_initializeRequest(this._onSubmit);
	},

	dispose: function()
	{
		var form = document.forms[0];
		if (form && this._onSubmit)
			$removeHandler(form, "submit", this._onSubmit);
		ExtenderBase.callBaseMethod(this, "dispose");
	},

	saveClientState: function()
	{
		var field = $get(this.get_id() + "_clientState");
		if (!field || !this._state)
			return;
		var props = this._state[0] || [];
		var occasional = (props[1] && props[1].o) ? props[1].o : {};
		var state = [[[props[0] || [], occasional], null, null], [this._changes, []]];
		field.value = Sys.Serialization.JavaScriptSerializer.serialize(state);
	}
};

ExtenderBase.registerClass("ExtenderBase", Sys.UI.Behavior);

if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
