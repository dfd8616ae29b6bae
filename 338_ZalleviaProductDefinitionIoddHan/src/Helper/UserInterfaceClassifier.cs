/*
 * Walks the IODD user interface menus for three roles and records each variable reference it
 * finds, together with its role, its top menu, a localized menu path and the condition of the
 * submenu reference that led to it. The constructor does all the work. Each role's menu set is
 * expanded through its four top menus, Parse recurses into submenus, and the results are grouped
 * by variable id. Process data references are copied into a list at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;

namespace Zallevia.ProductDefinition.IoddHandling.Helper
{
    internal class UserInterfaceClassifier
    {
        public UserInterfaceClassifier(UserInterfaceT userInterface, ExternalTextCollectionT externalTextCollection)
        {
            UserInterfaceVariableClassifications = ParseUserInterfaceVariables(userInterface, externalTextCollection);
            UserInterfaceProcessDataRefs = ParseUserInterfaceProcessDataRefs(userInterface).ToList();
        }

        /// <summary>
        /// A variable referenced from several menus or roles has one entry per occurrence under its
        /// id.
        /// </summary>
        public ILookup<string, UserInterfaceVariableClassification> UserInterfaceVariableClassifications { get; }
        public IList<ProcessDataRefT> UserInterfaceProcessDataRefs { get; }

        private static ILookup<string, UserInterfaceVariableClassification> ParseUserInterfaceVariables(UserInterfaceT userInterface, ExternalTextCollectionT externalTextCollection)
        {
            var results = new List<UserInterfaceVariableClassification>();

            // Roles are processed observer, maintenance, then specialist, and each lookup group
            // keeps entries in that order.
            results.AddRange(ParseMenus(userInterface.ObserverRoleMenuSet, userInterface.MenuCollection, externalTextCollection, IoddRole.Operator));
            results.AddRange(ParseMenus(userInterface.MaintenanceRoleMenuSet, userInterface.MenuCollection, externalTextCollection, IoddRole.Maintenance));
            results.AddRange(ParseMenus(userInterface.SpecialistRoleMenuSet, userInterface.MenuCollection, externalTextCollection, IoddRole.Specialist));

            return results.ToLookup(x => x.DataItemRef.VariableId);
        }

        private static IEnumerable<UserInterfaceVariableClassification> ParseMenus(MenuSetT menuSet, MenuCollectionT menuCollection, ExternalTextCollectionT externalTextCollection, IoddRole role)
        {
            List<UserInterfaceVariableClassification> results = new List<UserInterfaceVariableClassification>();
            if (menuSet.IdentificationMenu != null)
            {
                // Each top menu starts an address with a fixed English and German label as its
                // path, the menu id as SystemId, and an empty Id that submenus extend. The
                // condition starts as null.
                var ioddComponentAddress = new IoddComponentAddress(new LocalizedString("Identification", ("en", "Identification"), ("de", "Identifikation")), menuSet.IdentificationMenu.MenuId, string.Empty);
                results.AddRange(Parse(menuSet.IdentificationMenu.MenuId, externalTextCollection, role, GetMenuById(menuSet.IdentificationMenu.MenuId), GetMenuById, ioddComponentAddress, null));
            }

            if (menuSet.ObservationMenu != null)
            {
                var ioddComponentAddress = new IoddComponentAddress(new LocalizedString("Observation", ("en", "Observation"), ("de", "Überwachung")), menuSet.ObservationMenu.MenuId, string.Empty);
                results.AddRange(Parse(menuSet.ObservationMenu.MenuId, externalTextCollection, role, GetMenuById(menuSet.ObservationMenu.MenuId), GetMenuById, ioddComponentAddress, null));
            }

            if (menuSet.ParameterMenu != null)
            {
                var ioddComponentAddress = new IoddComponentAddress(new LocalizedString("Parameter", ("en", "Parameter"), ("de", "Parameter")), menuSet.ParameterMenu.MenuId, string.Empty);
                results.AddRange(Parse(menuSet.ParameterMenu.MenuId, externalTextCollection, role, GetMenuById(menuSet.ParameterMenu.MenuId), GetMenuById, ioddComponentAddress, null));
            }

            if (menuSet.DiagnosisMenu != null)
            {
                var ioddComponentAddress = new IoddComponentAddress(new LocalizedString("Diagnosis", ("en", "Diagnosis"), ("de", "Diagnose")), menuSet.DiagnosisMenu.MenuId, string.Empty);
                results.AddRange(Parse(menuSet.DiagnosisMenu.MenuId, externalTextCollection, role, GetMenuById(menuSet.DiagnosisMenu.MenuId), GetMenuById, ioddComponentAddress, null));
            }

            return results;

            // SingleOrDefault returns null for an unknown id and throws when two menus share the
            // same id.
            MenuT GetMenuById(string menuId) => menuCollection.Menu.SingleOrDefault(x => x.Id == menuId);
        }

        private static IEnumerable<UserInterfaceVariableClassification> Parse(string menuKey, ExternalTextCollectionT externalTextCollection, IoddRole role, MenuT menu, Func<string, MenuT> getMenuById, IoddComponentAddress ioddComponentAddress, ConditionT? conditionT)
        {
            List<UserInterfaceVariableClassification> results = new List<UserInterfaceVariableClassification>();

            // Direct data item references are recorded with the top menu key that was passed down,
            // not with the id of the submenu that holds them.
            foreach (var variableRef in menu.Items.OfType<UIDataItemRefT>())
            {
                results.Add(new UserInterfaceVariableClassification(menuKey, variableRef, role, ioddComponentAddress, conditionT));
            }

            if (!menu.Items.OfType<UIMenuRefT>().Any())
            {
                return results;
            }

            foreach (var subMenuRef in menu.Items.OfType<UIMenuRefT>())
            {
                // An unresolved submenu reference stops the whole parse with
                // ProductDefinitionParseException.
                MenuT subMenu = getMenuById(subMenuRef.MenuId) ?? throw new ProductDefinitionParseException($"menu with id '{subMenuRef.MenuId}' is not valid");

                var newAddress = ioddComponentAddress;

                // A submenu without a Name uses its menu id as the path segment. A Name whose text
                // id is blank resolves to null, which leaves the parent path unchanged.
                LocalizedString? newName = subMenu.Name != null ? TextHelper.ResolveLocalizedText(subMenu.Name.TextId, externalTextCollection) : subMenuRef.MenuId;

                var path = TextHelper.CombineLocalizedStrings(newAddress.Path, newName, "/");

                // SystemId stays the top menu id, while Id appends submenu ids without a
                // separator: entering 'M_A' and then 'M_B' from a top menu gives Id 'M_AM_B'. Only
                // the condition of the nearest submenu reference is passed on, replacing any
                // condition from outer levels.
                newAddress = new IoddComponentAddress(path, newAddress.SystemId, newAddress.Id + subMenuRef.MenuId);
                results.AddRange(Parse(menuKey, externalTextCollection, role, subMenu, getMenuById, newAddress, subMenuRef.Condition));
            }

            return results;
        }

        private IEnumerable<ProcessDataRefT> ParseUserInterfaceProcessDataRefs(UserInterfaceT userInterface)
        {
            // The early exit for an empty collection yields the same sequence as the loop alone
            // would. The constructor enumerates it once through ToList.
            if (!userInterface.ProcessDataRefCollection.Any())
            {
                yield break;
            }

            foreach (var processDataRef in userInterface.ProcessDataRefCollection)
            {
                yield return processDataRef;
            }
        }
    }
}
