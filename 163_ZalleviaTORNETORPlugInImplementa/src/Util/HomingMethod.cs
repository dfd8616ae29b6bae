/*
 * Describes a homing method by numeric id, target and optional direction, and supplies the fixed
 * set of selectable methods. GetDescriptionText builds a display label by looking up translated
 * texts for the target and direction, creating new enum entry tables on every call, and prefixing
 * the id. HomingMethods builds a new list on every read, so a caller can change its copy without
 * affecting other callers.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using System.Drawing;
using System.Globalization;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.EditorSDK.Translation;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// This class represents one homing method.
    /// </summary>
    /// <remarks>
    /// In addition this class offers some infrastructure (e.g. Collections) to work easier with homing methods.
    /// </remarks>
    public class HomingMethod
    {
        public Int32 Id { get; private set; }
        public HomingMethodTargetsEnum Target { get; private set; }
        /// <summary>
        /// Null when the method has no direction, as for the current-position entry;
        /// GetDescriptionText then leaves the direction text out.
        /// </summary>
        public HomingMethodDirectionsEnum? Direction { get; private set; }

        public Image ImageLinear { get; private set; }
        public Image ImageRotative { get; private set; }

        public HomingMethod(Int32 id, HomingMethodTargetsEnum target, HomingMethodDirectionsEnum? direction)
        {
            this.Id = id;
            this.Target = target;
            this.Direction = direction;
        }

        public string GetDescriptionText(TranslationTable translationTable)
        {
			// The enum value cast to int is the key used to find the translated entry.
			string target = (new HomingMethodTargetsT("T", new VariantFactory())).EnumEntries.GetTranslatedText((int)Target, translationTable);
            if (Direction.HasValue)
            {
				string direction = (new HomingMethodDirectionsT("T", new VariantFactory())).EnumEntries.GetTranslatedText((int)Direction.Value, translationTable);
				// For example, id 1 with LimitSwitchIndex and Negative gives "1: " followed by the
				// target text, a space and the direction text.
				return string.Format(CultureInfo.CurrentCulture, "{0}: {1} {2}", this.Id, target, direction);
            }

			// Only reached when Direction is null, for example id -35 gives "-35: " followed by
			// the target text.
			return string.Format(CultureInfo.CurrentCulture, "{0}: {1}", this.Id, target);
        }

        /// <summary>
        /// Returns 11 entries in display order rather than id order; no id appears twice.
        /// </summary>
        public static List<HomingMethod> HomingMethods
        {
            get
            {
				List<HomingMethod> result = new List<HomingMethod>();
               
				// Negative ids belong to the block and current-position methods; the switch-based
				// methods use positive ids.
				result.Add(new HomingMethod(-18, HomingMethodTargetsEnum.Block, HomingMethodDirectionsEnum.Positive) );
				result.Add(new HomingMethod(-17, HomingMethodTargetsEnum.Block, HomingMethodDirectionsEnum.Negative) );

				// Each switch method with index is paired with its counterpart without index,
				// whose id is 16 higher: 1/17, 2/18, 7/23 and 11/27.
				result.Add(new HomingMethod(1, HomingMethodTargetsEnum.LimitSwitchIndex, HomingMethodDirectionsEnum.Negative) );
				result.Add(new HomingMethod(17, HomingMethodTargetsEnum.LimitSwitchWithoutIndex, HomingMethodDirectionsEnum.Negative) );
				result.Add(new HomingMethod(2, HomingMethodTargetsEnum.LimitSwitchIndex, HomingMethodDirectionsEnum.Positive) );
				result.Add(new HomingMethod(18, HomingMethodTargetsEnum.LimitSwitchWithoutIndex, HomingMethodDirectionsEnum.Positive) );

				result.Add(new HomingMethod(7, HomingMethodTargetsEnum.HomingSwitchIndex, HomingMethodDirectionsEnum.Positive) );
				result.Add(new HomingMethod(23, HomingMethodTargetsEnum.HomingSwitchWithoutIndex, HomingMethodDirectionsEnum.Positive) );
				result.Add(new HomingMethod(11, HomingMethodTargetsEnum.HomingSwitchIndex, HomingMethodDirectionsEnum.Negative) );
				result.Add(new HomingMethod(27, HomingMethodTargetsEnum.HomingSwitchWithoutIndex, HomingMethodDirectionsEnum.Negative) );

				result.Add(new HomingMethod(-35, HomingMethodTargetsEnum.CurrentPosition, null));

                return result;
            }
        }
    }
}
