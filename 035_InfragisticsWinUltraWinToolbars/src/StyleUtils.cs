using System;
using System.Collections;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Helper methods for the app styling roles and the custom style properties of the toolbars manager.
	/// </summary>
	internal sealed partial class StyleUtils
	{
		#region Constants

		// support indices
		private const int PROPS_STEP = 6;
		/// <summary>
		/// Number of slots each role occupies in ROLES: role enum, role name, base role name,
		/// states, supported properties. Every row must have exactly this many entries or all later
		/// rows are read misaligned.
		/// </summary>
		internal const int ROLES_STEP = 5;

		/// <summary>
		/// Offsets of each field within one ROLES row. They must match the column order used in the
		/// ROLES table.
		/// </summary>
		internal const int ROLES_ROLE_ENUM = 0;
		internal const int ROLES_ROLE_NAME = 1;
		internal const int ROLES_BASE_ROLE_NAME = 2;
		internal const int ROLES_STATES = 3;
		internal const int ROLES_SUPPORTED_PROPS = 4;

        #endregion Constants

		/// <summary>
		/// Private constructor; the class only holds static helpers and is never instantiated.
		/// </summary>
		private StyleUtils()
		{
		}

        #region SupportedProperties
        /// <summary>
        /// The numeric value of each member is used as an index into the names built from
        /// GetCustomPropertiesInfo and as the cache key on the component role. The order here must
        /// match the order of entries in that array exactly, so add new members at the end of both.
        /// </summary>
        internal enum CustomProperty
		{
			AlwaysShowMenusExpanded,
			GrabHandleStyle,
			Style,
			ToolSeparatorColor,
            ToolSeparatorColor2,
			MenuItemSeparatorColor,
			MenuItemSeparatorColor2,

			NavigationToolSeparatorColor,
			NavigationToolSeparatorColor2,
            HorizontalToolbarGrabHandleWidth,
            VerticalToolbarGrabHandleHeight,

			ImageTransparentColor,

			RibbonToolSeparatorColor,
			RibbonToolSeparatorColor2,
			/// <summary>
			/// Marks the highest defined member. It must be moved whenever a property is appended,
			/// so that anything sized from it still covers every property.
			/// </summary>
			LastValue = RibbonToolSeparatorColor2
		}

        /// <summary>
        /// Built once and kept for the life of the process. There is no lock, so two threads may
        /// each build the array, but both produce the same contents.
        /// </summary>
        private static string[] cachedCustomPropertyNames = null;

        /// <summary>
        /// Pulls every PROPS_STEP-th entry, the property name, out of the flat info array. With 14
        /// properties and a step of 6 the array has 84 entries, giving names at 0, 6, 12 ... 78.
        /// </summary>
        private static string[] GetCustomPropertyNames()
        {
            if (cachedCustomPropertyNames != null)
                return cachedCustomPropertyNames;

            object[] customPropertiesInfo = StyleUtils.GetCustomPropertiesInfo();
            string[] customPropertyNames = new string[customPropertiesInfo.Length / PROPS_STEP];

            for (int i = 0; i < customPropertiesInfo.Length; i += PROPS_STEP)
                customPropertyNames[i / PROPS_STEP] = customPropertiesInfo[i] as string;

            return cachedCustomPropertyNames = customPropertyNames;
        }

        /// <summary>
        /// Indexes the name array by the enum value, so the enum order and the info array order
        /// must agree. A value outside 0..LastValue throws IndexOutOfRangeException.
        /// </summary>
        internal static string GetCustomPropertyName(StyleUtils.CustomProperty prop)
        {
            string[] customPropertyNames = StyleUtils.GetCustomPropertyNames();
            return customPropertyNames[(int)prop];
        }

        /// <summary>
        /// Flat table with PROPS_STEP (6) entries per property: name, type, default, converter,
        /// constraint and resource key for the description. Each call allocates a new array.
        /// </summary>
        private static object[] GetCustomPropertiesInfo()
        {
            // create a helper array
			object[] supportedProps = new object[]
				{
					"AlwaysShowMenusExpanded",							// name of the property
					typeof(Infragistics.Win.DefaultableBoolean),		// Type of the property
					Infragistics.Win.DefaultableBoolean.Default,		// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_AlwaysShowMenusExpanded",// localized description

					"GrabHandleStyle",										// name of the property
					typeof(Infragistics.Win.UltraWinToolbars.GrabHandleStyle),	// Type of the property
					Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Default,	// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_ToolbarSettings_P_GrabHandleStyle",				// localized description

					"Style",											// name of the property
					typeof(UltraWinToolbars.ToolbarStyle),				// Type of the property
					UltraWinToolbars.ToolbarStyle.Default,				// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_Style",					// localized description

					"ToolSeparatorColor",								// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_ToolSeparatorColor",		// localized description

					"ToolSeparatorColor2",								// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_ToolSeparatorColor2",	// localized description

					"MenuItemSeparatorColor",							// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_MenuItemSeparatorColor",	// localized description

					"MenuItemSeparatorColor2",							// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_MenuItemSeparatorColor2",// localized description

					"NavigationToolSeparatorColor",						// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_NavigationToolSeparatorColor",	// localized description

					"NavigationToolSeparatorColor2",					// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_NavigationToolSeparatorColor2",	// localized description

					"HorizontalToolbarGrabHandleWidth",					// name of the property
					typeof(int),							// Type of the property
					0,									// default value of our property
					null,								// type converter
					null,								// value constraint
					"LD_UltraToolbarsManager_P_HorizontalToolbarGrabHandleWidth",	// localized description

					"VerticalToolbarGrabHandleHeight",						// name of the property
					typeof(int),							// Type of the property
					0,									// default value of our property
					null,								// type converter
					null,								// value constraint
					"LD_UltraToolbarsManager_P_VerticalToolbarGrabHandleHeight",	// localized description

					"ImageTransparentColor",							// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_UltraToolbarsManager_P_ImageTransparentColor",	// localized description

					"RibbonToolSeparatorColor",							// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_Ribbon_P_ToolSeparatorColor",					// localized description

					"RibbonToolSeparatorColor2",						// name of the property
					typeof(System.Drawing.Color),						// Type of the property
					System.Drawing.Color.Empty,							// default value of our property
					null,												// type converter
					null,												// value constraint
					"LD_Ribbon_P_ToolSeparatorColor2"					// localized description
				};

			return supportedProps;
		}

		/// <summary>
		/// Builds one AppStyleProperty per six-entry group in the info table. Descriptions are
		/// looked up through SR.GetString using the resource key kept in the table.
		/// </summary>
		internal static Infragistics.Win.AppStyling.Definitions.AppStyleProperty[] GetCustomProperties()
		{
			// create a helper array
			object[] supportedProps = StyleUtils.GetCustomPropertiesInfo();

			System.Collections.ArrayList properties = new System.Collections.ArrayList();

			for (int i = 0; i < supportedProps.Length; i += PROPS_STEP)
			{
				string prop						= supportedProps[i+ 0] as string;
				System.Type type				= supportedProps[i+ 1] as System.Type;
				object defaultValue				= supportedProps[i+ 2];
				AppStylePropertyConverter conv	= supportedProps[i+ 3] as AppStylePropertyConverter;
				// This is a direct cast rather than 'as', so a non-null entry of another type
				// throws InvalidCastException. A null entry passes through as null.
				ValueConstraint valueConstraint = (ValueConstraint)supportedProps[i+ 4];
				string description				= supportedProps[i+ 5] as string;

				Infragistics.Win.AppStyling.Definitions.AppStyleProperty styleProp = 
					new AppStyleProperty( prop, type, conv );
				styleProp.DefaultValue = defaultValue;
				styleProp.Constraint = valueConstraint;
				styleProp.Description = Infragistics.Shared.SR.GetString( description );
				properties.Add( styleProp );
			}

			// Returns the properties in table order, which matches the CustomProperty order.
			return properties.ToArray(typeof(AppStyleProperty)) as AppStyleProperty[];
		}
        #endregion SupportedProperties

        #region Role related items

        #region ResolutionOrder
        /// <summary>
        /// Indicates if the constraining role's supported properties should be 
        /// resolved locally rather than relying on the control's local appearance
        /// values.
        /// </summary>
        /// <param name="manager"></param>
        /// <returns></returns>
        internal static bool UseControlInfo(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager)
        {
            // Unlike GetResolutionOrder, this does not check manager for null, so a null manager
            // throws NullReferenceException.
            return manager.ComponentRole.GetResolutionOrderInfo().UseControlInfo;
        }

        /// <summary>
        /// Get the constraining property source for the control
        /// </summary>
        /// <param name="manager"></param>
        /// <returns></returns>
        internal static Infragistics.Win.AppStyling.ResolutionOrderInfo GetResolutionOrder(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager)
        {
            // With no manager, fall back to resolving control values before application values.
            if (manager != null)
            {
                return manager.ComponentRole.GetResolutionOrderInfo();
            }

            // return the default resolution order if no style constraint was found
            return new Infragistics.Win.AppStyling.ResolutionOrderInfo(Infragistics.Win.AppStyling.ResolutionOrder.ControlThenApplication);
        }
        #endregion ResolutionOrder

        #region Role
        /// <summary>
        /// Get the UIRole definition for a given role. Make sure you check that the definition
        /// is not null before usage.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="role"></param>
        /// <returns></returns>
        internal static Infragistics.Win.AppStyling.UIRole GetRole(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager, StyleUtils.Role role)
        {
            // The role enum value is used as the index, so GetSortedRoleNamesForCaching must place
            // names at those same indices. The result may be null, and manager must not be null.
            return manager.ComponentRole.GetRole((int)role);
        }

        /// <summary>
        /// Reads the resolution order and the role from a single ComponentRole fetch, so both come
        /// from the same instance.
        /// </summary>
        internal static Infragistics.Win.AppStyling.UIRole GetRole( Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager, StyleUtils.Role role, out Infragistics.Win.AppStyling.ResolutionOrderInfo resOrder )
        {
            Infragistics.Win.AppStyling.ComponentRole constraint = manager.ComponentRole;
            resOrder = constraint.GetResolutionOrderInfo();
            return constraint.GetRole( (int)role );
        }

        /// <summary>
        /// Clears the cached prop values on all the roles. This should be called when the app style 
        /// sheet changes on the manager.
        /// </summary>
        /// <param name="manager"></param>
        internal static void DirtyCachedPropertyVals(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager)
        {
            // With a null manager there is no cache, so this does nothing.
            Infragistics.Win.AppStyling.ComponentRole constraint = StyleUtils.GetComponentRole(manager);

            if (constraint != null)
                constraint.ClearCachedPropertyValues();
        }


        /// <summary>
        /// Gets the cached prop value for this role/prop pair
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="prop"></param>
        /// <param name="val"></param>
        /// <returns>Indicator of whether the role has the property and its value is stored off</returns>
        internal static bool GetCachedPropertyVal(UltraToolbarsManager manager, StyleUtils.CustomProperty prop, out object val)
        {
            return StyleUtils.GetCachedPropertyVal(manager, (int)prop, out val);
        }

        /// <summary>
        /// Gets the cached property value
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="prop"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private static bool GetCachedPropertyVal(UltraToolbarsManager manager, int prop, out object val)
        {
            // With a null manager or no component role, this reports no cached value and sets val
            // to null.
            Infragistics.Win.AppStyling.ComponentRole styleConstraint = StyleUtils.GetComponentRole(manager);

            if ( styleConstraint != null )
                return styleConstraint.GetCachedProperty(prop, out val);
            
            val = null;
            return false;
        }

        /// <summary>
        /// This method does the following:
        /// 1) Checks to see if the cache has a value.  If so returns that value.
        /// 2) Take this prop, resolve the value, cache it, and return it.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="prop"></param>
        /// <param name="controlVal"></param>
        /// <param name="defVal"></param>
        /// <param name="resolveVal"></param>
        /// <returns></returns>
        internal static object GetCachedPropertyVal(
            UltraToolbarsManager manager,
            StyleUtils.CustomProperty prop,
            object controlVal,
            object defVal,
            object resolveVal)
        {
            // On a cache miss the value is resolved and stored, so later calls with the same
            // manager and prop skip resolution until DirtyCachedPropertyVals runs.
            object val;

            if ( !StyleUtils.GetCachedPropertyVal(manager, prop, out val ) )
                val = StyleUtils.CachePropertyValue( manager, prop, controlVal, defVal, resolveVal );

            return val;
        }

        /// <summary>
        /// Swaps val for resolveVal when val equals defVal, where defVal stands for "not set". For
        /// example, with defVal 0, resolveVal 5 and val 0 the result is 5, while val 3 stays 3.
        /// </summary>
        private static object ResolveValueHelper(
            object val,
            object defVal,
            object resolveVal)
        {
            // if the default value passed in is equal to the resolve val then don't try to do
            // the resolve translation
            if (defVal != resolveVal)
            {
                //These objects are all of value types that get cached off and we don't want to do 
                //a ReferenceEquals check.  object.Equals will handle that
                if ( object.Equals( val, defVal ) )
                    val = resolveVal;
            }
            
            // defVal and resolveVal are boxed objects, so the != test above compares references
            // rather than values. Equal values in separate boxes still enter the substitution
            // branch.
            return val;
        }

        /// <summary>
        /// Resolves the value and caches it on the role.
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="prop"></param>
        /// <param name="controlVal"></param>
        /// <param name="notSetVal"></param>
        /// <param name="fallbackVal"></param>
        /// <returns></returns>
        internal static object CachePropertyValue(
            UltraToolbarsManager manager,
            StyleUtils.CustomProperty prop,
            object controlVal,
            object notSetVal,
            object fallbackVal)
        {
            // Without a component role nothing is cached; the value is only resolved through
            // ResolveValueHelper.
            Infragistics.Win.AppStyling.ComponentRole styleConstraint = StyleUtils.GetComponentRole(manager);

            if (styleConstraint != null)
            {
                // The style sheet is queried by the string name, which comes from the enum-indexed
                // name table.
                string propName = StyleUtils.GetCustomPropertyName(prop);
                object systemVal = null;

                if ( styleConstraint.HasProperty(propName) )
                    systemVal = styleConstraint.GetProperty(propName);

                // Handle the case where there isn't a style sheet yet and the Style value comes back null
                // or 0 (which is what we have for 'Default').
                // For other property types, it's fine to come back null because the property's default
                // will be something other than null
                if (prop == CustomProperty.Style &&
                    (!(systemVal is ToolbarStyle) || (ToolbarStyle)systemVal == ToolbarStyle.Default))
                {
                    // When no style sheet value exists, or it is Default, the toolbar Style is
                    // derived from the component's ViewStyle. Standard is mapped to OfficeXP, and
                    // any other view style leaves the result at Default.
                    switch (styleConstraint.ViewStyle)
                    {
                        case ViewStyle.Office2000:
                            systemVal = ToolbarStyle.Office2000;
                            break;
                        case ViewStyle.Office2003:
                            systemVal = ToolbarStyle.Office2003;
                            break;
                        case ViewStyle.VisualStudio2005:
                            systemVal = ToolbarStyle.VisualStudio2005;
                            break;
                        case ViewStyle.Office2007:
                            systemVal = ToolbarStyle.Office2007;
                            break;
                        case ViewStyle.OfficeXP:
                        case ViewStyle.Standard:
                            systemVal = ToolbarStyle.OfficeXP;
                            break;
                        default:
                            systemVal = ToolbarStyle.Default;
                            break;
                    }
                }

                // The final value is chosen and cached by ComponentRole from the style sheet,
                // control and fallback values. The int value of the enum is used as the cache
                // slot.
                return styleConstraint.CachePropertyValue(
                    systemVal,
                    controlVal,
                    notSetVal,
                    fallbackVal,
                    (int)prop);
            }

            // Reached only when there is no manager or component role. The value is computed each
            // time and is never cached.
            return StyleUtils.ResolveValueHelper(
                    controlVal,
                    notSetVal,
                    fallbackVal);
        }
        #endregion Role

        #region Appearance
        /// <summary>
        /// This function will resolve the appearance data for a given role.
        /// </summary>
        /// <param name="role"></param>
        /// <param name="state"></param>
        /// <param name="appData"></param>
        /// <param name="flags"></param>
        internal static void ResolveAppearance( UIRole role, RoleState state, ref Infragistics.Win.AppearanceData appData, ref Infragistics.Win.AppearancePropFlags flags )
        {
            // A null role leaves appData and flags as they were.
            if ( role != null )
                role.ResolveAppearance( ref appData, ref flags, state );
        }

        /// <summary>
        /// Returns an indication if the role has an appearance for the given state
        /// </summary>
        /// <param name="role"></param>
        /// <param name="state"></param>
        internal static bool HasAppearance( UIRole role, RoleState state )
        {
            // A null role is treated as having no appearance.
            return role != null && role.HasAppearance( state );
        }
        #endregion Appearance

        internal static
            Infragistics.Win.AppStyling.ComponentRole
            GetComponentRole( UltraToolbarsManager manager )
        {
            if ( manager != null )
                return manager.ComponentRole;
            
            return null;
        }        
        #endregion Role related items

        #region Role Definitions

        #region GetRoleDefinitions



        /// <summary>
        /// Asks GetRolesHelper only for definitions, so the names output is null here.
        /// </summary>
        internal static Infragistics.Win.AppStyling.Definitions.UIRoleDefinition[] GetRoleDefinitions()
        {
            string[] roleNames;
            Infragistics.Win.AppStyling.Definitions.UIRoleDefinition[] roleDefs;
            StyleUtils.GetRolesHelper(out roleNames, out roleDefs, false, true);

            return roleDefs;
        }

        /// <summary>
        /// Asks GetRolesHelper only for names, so the definitions output is null here.
        /// </summary>
        internal static string[] GetRoleNames()
        {
            string[] roleNames;
            Infragistics.Win.AppStyling.Definitions.UIRoleDefinition[] roleDefs;
            StyleUtils.GetRolesHelper(out roleNames, out roleDefs, true, false);
            
            return roleNames;
        }

        /// <summary>
        /// Produces an array indexed by Role value rather than by row order. Only the first row for
        /// a given index is kept, and rows whose enum value falls outside the array are skipped.
        /// Slots with no matching row stay null.
        /// </summary>
        internal static string[] GetSortedRoleNamesForCaching()
        {
            // Sized by row count, for example 200 entries / 5 = 40 slots. This covers every enum
            // value only if each Role member has exactly one row.
            string[] roleNamesForCaching = new string[StyleUtils.ROLES.Length / StyleUtils.ROLES_STEP];

            for (int i = 0; i < StyleUtils.ROLES.Length; i += StyleUtils.ROLES_STEP)
            {
                Role role = (Role)StyleUtils.ROLES[i + 0];
                string roleName = (string)StyleUtils.ROLES[i + 1];

                int index = (int)role;

                if (index >= 0 && index < roleNamesForCaching.Length && null == roleNamesForCaching[index])
                    roleNamesForCaching[index] = roleName;



            }

            return roleNamesForCaching;
        }
        #endregion GetRoleDefinitions

        /// <summary>
        /// Each output is filled only when its flag is set and is null otherwise. Outputs follow
        /// ROLES row order, not enum order.
        /// </summary>
        internal static void GetRolesHelper(out string[] roleNames, out Infragistics.Win.AppStyling.Definitions.UIRoleDefinition[] roleDefs, bool getRoleNames, bool getRoleDefs)
        {
            System.Collections.ArrayList roleDefList = getRoleDefs ? new System.Collections.ArrayList() : null;
            System.Collections.ArrayList roleNameList = getRoleNames ? new System.Collections.ArrayList() : null;

            for (int i = 0; i < StyleUtils.ROLES.Length; i += StyleUtils.ROLES_STEP)
            {
                string roleName = StyleUtils.ROLES[(i + ROLES_ROLE_NAME)] as string;
                string baseRoleName = StyleUtils.ROLES[(i + ROLES_BASE_ROLE_NAME)] as string;
                RoleState[] states = ROLES[i + ROLES_STATES] as RoleState[];
                SupportedRoleProperties supportedProps = (SupportedRoleProperties)ROLES[i + ROLES_SUPPORTED_PROPS];

                // ORs all the entries of the states array together into one flag set. For example,
                // {Normal, Selected} gives Normal | Selected, the same result as a single combined
                // entry.
                RoleState definedStates = 0L;

                // A null states entry, or one of another type, would make 'states' null and throw
                // here, so every row needs a RoleState[].
                for (int j = 0; j < states.Length; ++j)
                    definedStates |= states[j];
               
                if (roleDefList != null)
                {
                    roleDefList.Add(new Infragistics.Win.AppStyling.Definitions.UIRoleDefinition(roleName, baseRoleName, definedStates, supportedProps));
                }
                
                
                
                if (roleNameList != null)
                {
                    roleNameList.Add(roleName);
                }
                
                
                
            }

            roleDefs = roleDefList != null ? roleDefList.ToArray(typeof(Infragistics.Win.AppStyling.Definitions.UIRoleDefinition)) as Infragistics.Win.AppStyling.Definitions.UIRoleDefinition[] : null;

            roleNames = roleNameList != null ? roleNameList.ToArray(typeof(string)) as string[] : null;
        }
        #endregion Role Definitions

        /// <summary>
        /// Maps a ribbon tab resolution phase onto a role state. Final, Tab and any unlisted phase
        /// all fall back to Normal.
        /// </summary>
        internal static Infragistics.Win.AppStyling.RoleState GetRoleState(RibbonTab.AppearanceResolutionPhase phase)
        {
            switch (phase)
            {
                case RibbonTab.AppearanceResolutionPhase.Active:
                    return Infragistics.Win.AppStyling.RoleState.Active;

                case RibbonTab.AppearanceResolutionPhase.Final:
                    return Infragistics.Win.AppStyling.RoleState.Normal;

                case RibbonTab.AppearanceResolutionPhase.HotTrack:
                    return Infragistics.Win.AppStyling.RoleState.HotTracked;

                case RibbonTab.AppearanceResolutionPhase.HotTrackSelected:
                    return Infragistics.Win.AppStyling.RoleState.HotTrackSelected;

                case RibbonTab.AppearanceResolutionPhase.Selected:
                    return Infragistics.Win.AppStyling.RoleState.Selected;

                case RibbonTab.AppearanceResolutionPhase.Tab:
                    return Infragistics.Win.AppStyling.RoleState.Normal;

                default:
                    return Infragistics.Win.AppStyling.RoleState.Normal;
            }
        }

	}
}
