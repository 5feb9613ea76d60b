// Client side of ControlMain (Infragistics.Web.UI.Framework): the behavior the server
// registers for every control (ScriptBehaviorDescriptor "ExtenderBase"). It holds the client
// state the server wrote in "props", records the properties changed on the client, and when
// the form is submitted writes state and changes into the "<id>_clientState" field that
// RunBot.HandleOnInit reads:
// [[[positional, occasional], objects, collections], [property changes, [item changes]]]
// where each object is posted the same way and each collection maps item keys to
// [positional, occasional].
Type.registerNamespace("Infragistics.Web.UI");

ExtenderBase = function(element)
{
	ExtenderBase.initializeBase(this, [element]);
	this._props = null;
	this._state = null;
	this._changes = {};
	this._changeCount = 0;
	this._itemChanges = {};
	this._itemChangeCount = 0;
};

ExtenderBase._postedProps = function(props)
{
	props = props || [];
	return [props[0] || [], (props[1] && props[1].o) ? props[1].o : {}];
};

ExtenderBase._postedState = function(state)
{
	var objects = null, collections = null, i;
	if (state[1])
	{
		objects = [];
		for (i = 0; i < state[1].length; i++)
			objects[i] = state[1][i] ? [ExtenderBase._postedState(state[1][i]), [{}, []]] : null;
	}
	if (state[2])
	{
		collections = [];
		for (i = 0; i < state[2].length; i++)
		{
			var items = {};
			for (var key in state[2][i])
				items[key] = ExtenderBase._postedProps(state[2][i][key]);
			collections[i] = items;
		}
	}
	return [ExtenderBase._postedProps(state[0]), objects, collections];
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

	// Changes a positional property: the change is sent to the server with the next postback,
	// next to the state as it was rendered, so the server sees the old and the new value.
	set_clientProperty: function(index, value)
	{
		this._changes[this._changeCount++] = [index, value];
	},

	// Changes a positional property of an item of the control's collection (a pane, an image).
	set_itemProperty: function(itemKey, index, value)
	{
		this._itemChanges[this._itemChangeCount++] = [itemKey, index, value];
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
		var state = [ExtenderBase._postedState(this._state), [this._changes, [this._itemChanges]]];
		field.value = Sys.Serialization.JavaScriptSerializer.serialize(state);
	}
};

ExtenderBase.registerClass("ExtenderBase", Sys.UI.Behavior);

if (typeof(Sys) !== "undefined") Sys.Application.notifyScriptLoaded();
