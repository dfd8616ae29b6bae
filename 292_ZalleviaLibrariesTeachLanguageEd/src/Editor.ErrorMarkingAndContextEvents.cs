/*
 * Keeps each editor tab's lexem registrations, error marks and context popups in step with the
 * parsed entities. Variable lexems taken from a parsed type block are registered with the lexem
 * manager by scope and paired with their entities in the lexem connector, which later supplies
 * tooltips and comments. Errors on a tab are shown by first clearing old underlines and bookmarks,
 * then adding one bookmark and at most one wavy underline per line, then recoloring the tab
 * caption. The event handlers recolor label and member lexems while they are drawn. They also
 * filter and decorate the context choice list by tab and by the filter computed for the cursor,
 * and fill the context prompt with routine parameter hints or a type-driven initialization
 * template.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor {
	public partial class Editor : System.Windows.Forms.UserControl, IEditor {
        /// <summary>
        /// extract the lexem defintion files of type, variables etc. and connect them with the 
        /// parsed entities (hetrogenous-graded-trees) on the same element (switch between editor-tabs)
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="elementBlock"></param>
        /// <param name="element"></param>
        private void extractAndConnectVarElementLexems(EditorTabElement elem,
                                                       Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeBlock elementBlock,
                                                       LexemManager.Element element) {
            // localVars maps variable lexems to their parsed entities. The same dictionary is
            // passed to every extraction pass below, so lexems from the plain pass and from any
            // member-dot pass accumulate and are registered as one set.
            System.Collections.Generic.Dictionary<Syncfusion.Windows.Forms.Edit.Interfaces.IConfigLexem,
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLParsedEntity> localVars
                = new System.Collections.Generic.Dictionary<Syncfusion.Windows.Forms.Edit.Interfaces.IConfigLexem,
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLParsedEntity>();
            // blockTypes receives the type lexems found in the block. Unlike localVars it is never
            // handed to the lexem manager; it is only paired with entities in the connector at the
            // end.
            System.Collections.Generic.Dictionary<Syncfusion.Windows.Forms.Edit.Interfaces.IConfigLexem,
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLParsedEntity> blockTypes
                = new System.Collections.Generic.Dictionary<Syncfusion.Windows.Forms.Edit.Interfaces.IConfigLexem,
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLParsedEntity>();

            // The first pass, with no member-dot lexem, yields the lexems usable without a scope
            // prefix. Every branch below builds on what it collected.
            extractVarElementLexems(elementBlock, null, localVars, blockTypes);

            // The member-dot lexem is chosen per tab: the global pair for the global-variables tab
            // and for a Global-scope project tab, and the project pair otherwise. The Var variant
            // is used when element is VarElement, and the Prog variant for any other element
            // value.
            Syncfusion.Windows.Forms.Edit.Implementation.Config.ConfigLexem memLex;
            if (elem.Equals(globalVarsElement)) {
                memLex =(element == LexemManager.Element.VarElement ? globalDotLexVar : globalDotLexProg);

                // A second pass over the same block, now with the member-dot lexem, adds the
                // prefixed forms into the same dictionaries before the keys are registered.
                extractVarElementLexems(elementBlock, memLex, localVars, blockTypes);

                // Registers every key gathered by both passes as global variable lexems for the
                // given element kind.
                lexemManager.SetGlobalVarLexems(localVars.Keys, element);
            } else if (elem.Equals(projectVarsElement)) {
                // extract MemberDot accordingly to the current project scope
                if (projectVarsElement.VariableScope == Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLEntity.Scopes.Global) {
                    // if scope is _GLOBAL -> program auch benutzen darf
                    if (editorState == EditorState.PROGRAM) {
                        // add a member-dot lexem which is either PROCESS in program editor, or VARIABLE in variable editor
                        memLex = (element == LexemManager.Element.VarElement ? globalDotLexVar : globalDotLexProg);

                        // Only in the PROGRAM state do Global-scope project variables get the
                        // extra member-dot pass. In other states only the first-pass lexems are
                        // registered.
                        extractVarElementLexems(elementBlock, memLex, localVars, blockTypes);
                    }

                    // Global-scope project variables are registered as global lexems, not project
                    // lexems, whether or not the member-dot pass ran.
                    lexemManager.SetGlobalVarLexems(localVars.Keys, element);
                } else {
                    // For a project scope other than Global, the project member-dot pair is used
                    // and the keys go to the project registration.
                    memLex = (element == LexemManager.Element.VarElement ? projectDotLexVar : projectDotLexProg);

                    extractVarElementLexems(elementBlock, memLex, localVars, blockTypes);

                    lexemManager.SetProjectVarLexems(localVars.Keys, element);
                }
            } else if (elem.Equals(variableElement)) {
                // The local variables tab gets no member-dot pass, and only the first-pass lexems
                // are registered as local. A tab matching none of the three branches registers
                // nothing with the lexem manager but still reaches the connector loops.
                lexemManager.SetLocalVarLexems(localVars.Keys, element);
            }

            // Pairs each lexem with its parsed entity so that later tooltip and comment lookups
            // through the connector can find it. This runs for any tab.
            foreach (System.Collections.Generic.KeyValuePair<Syncfusion.Windows.Forms.Edit.Interfaces.IConfigLexem, Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLParsedEntity> kvp in localVars) {
                lexemConnector.AddLexemEntityPair(kvp.Key, kvp.Value);
            }

            // Block types are paired the same way, so the connector can resolve them even though
            // the lexem manager never sees them.
            foreach (System.Collections.Generic.KeyValuePair<Syncfusion.Windows.Forms.Edit.Interfaces.IConfigLexem, Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLParsedEntity> kvp in blockTypes) {
                lexemConnector.AddLexemEntityPair(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Rebuilds one tab's error marks from elem.Errors, and a null elem is ignored. The rebuild
        /// runs under a lock on the editor instance, so other callers locking the same instance
        /// cannot interleave clearing and marking.
        /// </summary>
        private void markErrors(EditorTabElement elem) {
            lock (this) {
                if (elem != null) {
                    // Clearing first stops marks from an earlier error list from surviving when
                    // errors are fixed or move. With an empty error list, this call alone leaves
                    // the tab unmarked.
                    unmarkErrors(elem);

                    if (elem.Errors.Count > 0) {
                        System.Collections.ArrayList markedLines = new System.Collections.ArrayList(elem.Errors.Count);
                        foreach (Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities.ErrorEntry err in elem.Errors) {
                            if (!markedLines.Contains(err.Line) && err.Line > 0 && err.Line <= elem.Control.PhysicalLineCount) {
                                // The bookmark is drawn by customBookmarkPainter. A fresh delegate
                                // is fine here because delegates over the same target and method
                                // compare equal, which unmarkErrors relies on when removing it.
                                elem.Control.SetCustomBookmark(err.Line, new Syncfusion.Windows.Forms.Edit.BookmarkPaintEventHandler(customBookmarkPainter));

                                // mark with red underline
                                if (err.StartColumn < err.EndColumn) {
                                    // Only a non-empty column range is underlined, and EndColumn
                                    // is passed as the third argument, which setUnderLine treats
                                    // as a column rather than a width. An error with StartColumn 5
                                    // and EndColumn 5 gets a bookmark but no underline.
                                    setUnderLine(err.Line, err.StartColumn, err.EndColumn, elem.Control);
                                    // The flag is set only when an underline was drawn, so
                                    // unmarkErrors knows whether underline removal is needed.
                                    // Bookmarks are removed regardless of this flag.
                                    elem.HasMarkedErrors = true;
                                }

                                // The line is recorded even when no underline was drawn, so a
                                // later error on the same line cannot add its own underline.
                                markedLines.Add(err.Line);
                            }
                        }
                    }
                }
            }
        }

        #region private helper methods


        /// <summary>
        /// Draws a thin red wavy underline on one line between two columns, converting both through
        /// the control's LexemParser. The control's Parser must be a LexemParser, or each cast
        /// throws InvalidCastException.
        /// </summary>
        private void setUnderLine(int line, int start, int length, TORNETOREditControl control) {
            // The underline format is registered anew on every call, before any coordinates are
            // resolved.
            Syncfusion.Windows.Forms.Edit.Interfaces.ISnippetFormat formatError = control.RegisterUnderlineFormat(
                System.Drawing.Color.Red, Syncfusion.Windows.Forms.Edit.Enums.UnderlineStyle.Wave, Syncfusion.Windows.Forms.Edit.Enums.UnderlineWeight.Thin);

            Syncfusion.Windows.Forms.Edit.Utils.CoordinatePoint startpt = ((Syncfusion.Windows.Forms.Edit.Implementation.Parser.LexemParser)control.Parser).GetCoordinatePoint(line, start);
            // The third argument is used as an end column, matching markErrors, which passes
            // err.EndColumn here.
            Syncfusion.Windows.Forms.Edit.Utils.CoordinatePoint endpt = ((Syncfusion.Windows.Forms.Edit.Implementation.Parser.LexemParser)control.Parser).GetCoordinatePoint(line, length);
            // The lexem line is fetched for its length, which is used only when the end column
            // does not map to a coordinate.
            Syncfusion.Windows.Forms.Edit.Interfaces.ILexemLine currentLexemLine = ((Syncfusion.Windows.Forms.Edit.Implementation.Parser.LexemParser)control.Parser).GetLine(line);

            // markieren über ganze Zeile wenn endpt zu null ist.
            if (endpt == null)
                endpt = ((Syncfusion.Windows.Forms.Edit.Implementation.Parser.LexemParser)control.Parser).GetCoordinatePoint(line, currentLexemLine.LineLength + 1);

            // When the end column gave a null coordinate, the fallback asked for column LineLength
            // + 1, just past the last character, so the underline runs from start to the end of
            // the line.
            control.SetUnderline(startpt, endpt, formatError);
        }

        /// <summary>
        /// Removes what markErrors adds: underlines, only when the flag says any were drawn, and
        /// every custom bookmark registered with this painter.
        /// </summary>
        private void unmarkErrors(EditorTabElement elem) {
            if (elem.HasMarkedErrors) {
                elem.Control.RemoveUnderline(new System.Drawing.Point(1, 1), elem.PositionBehindLastCharacter());
                elem.HasMarkedErrors = false;
            }

            // remove error marker (function-pointer -Syncfusion-)
            foreach (Syncfusion.Windows.Forms.Edit.Interfaces.IBookmark bookmark in elem.Control.CustomBookmarks) {
                // Each custom bookmark is removed by its line together with a new delegate to
                // customBookmarkPainter. Delegate equality on target and method lets it match the
                // one set in markErrors.
                elem.Control.RemoveCustomBookmark(bookmark.Line, new Syncfusion.Windows.Forms.Edit.BookmarkPaintEventHandler(customBookmarkPainter));
            }
        }

        /// <summary>
        /// Bookmarks are used to mark Errors instead of Covering Strings...
        /// -> leaves the possibility to use documents with "bookmarks" which are no error marks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void customBookmarkPainter(object sender, Syncfusion.Windows.Forms.Edit.BookmarkPaintEventArgs args) {
            // Paints the error bookmark as a 1-pixel dark red frame inset from the clip rectangle.
            // For a 16 by 16 clip at (0,0), the rectangle is at (1,2) with size 14 by 13. The
            // using block disposes the pen after each paint.
            using (System.Drawing.Pen edtPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 00, 00), 1)) {
                args.Graphics.DrawRectangle(edtPen,
                                            new System.Drawing.Rectangle(args.ClipRectangle.Left + 1,
                                                                               args.ClipRectangle.Top + 2,
                                                                               args.ClipRectangle.Width - 2,
                                                                               args.ClipRectangle.Height - 3));
            }
        }

        /// <summary>
        /// Shows one tab's errors in three places: the editor marks via markErrors, the tab caption
        /// colors, and the toolbar state for the visible tab only.
        /// </summary>
        private void displayErrors(EditorTabElement elem) {
            // set / remove error underline
            markErrors(elem);

            // mark tab as being errorous
            if (elem.Errors.Count == 0) {
                // With no errors, the usual captions return: dimmed text when the tab is inactive
                // and window text when it is selected.
                elem.TabPage.InactiveTextColor = System.Drawing.SystemColors.ControlDark;
                elem.TabPage.SelectTextColor = System.Drawing.SystemColors.WindowText;
            } else {
                // Any error turns both caption colors red, even one whose line was out of range
                // and so left unmarked.
                elem.TabPage.InactiveTextColor = System.Drawing.Color.Red;
                elem.TabPage.SelectTextColor = System.Drawing.Color.Red;
            }

            // make sure that the state of the toolbar reflects the errors made
            // inactive if no changes can be performed, otherwise active
            if (elem == currentElement) {
                // Only the current tab's state machine updates the toolbar, so refreshing a
                // background tab never changes the toolbar shown for another tab.
                elem.StateMachine.UpdateToolbarState();
            }
        }

        /// <summary>
        /// Appends the Name of each entity to identifiers in array order, keeping duplicates. A
        /// null or empty array leaves the list unchanged, while a non-empty array needs identifiers
        /// to be non-null.
        /// </summary>
        private void GetEntityNames(Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLEntity[] entities, ref System.Collections.ArrayList identifiers) {
            if (entities != null && entities.Length > 0) {
                foreach (Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLEntity ent in entities) {
                    identifiers.Add(ent.Name);
                }
            }
        }
        #endregion
        #region event handling
        /// <summary>
        /// Recolors lexems of the current tab while they are drawn, and the sender check skips
        /// events from other tabs' controls. Lines with fewer than three lexems keep their default
        /// colors, including any dots or members on them.
        /// </summary>
        private void edtCode_LexemDrawing(object sender, Syncfusion.Windows.Forms.Edit.LexemDrawingEventArgs e) {
            if (sender == currentElement.Control.EdtCode) {
                // e.Line is cast to UncachedLexemLine to reach LineLexems, so a line of another
                // type would throw InvalidCastException here.
                if (((Syncfusion.Windows.Forms.Edit.Implementation.Parser.UncachedLexemLine)e.Line).LineLexems.Count > 2) {// LABEL lx :
                    // On a line whose first lexem is LABEL, the lexem at index 2 gets the label
                    // color, as in the inline LABEL lx : note. e.Lexem is compared to that entry
                    // with Equals.
                    if (((Syncfusion.Windows.Forms.Edit.Interfaces.IRenderedLexem)((Syncfusion.Windows.Forms.Edit.Implementation.Parser.UncachedLexemLine)e.Line).LineLexems[0]).Text.Equals("LABEL") &&
                        ((Syncfusion.Windows.Forms.Edit.Implementation.Parser.UncachedLexemLine)e.Line).LineLexems[2].Equals(e.Lexem)) {
                        e.Color = formatLabelsColor;
                    } else {
                        // A dot gets the operator color only when
                        // determineStructuredArrayTypeFromMemberDot resolves a structured base
                        // type at its column. Otherwise it keeps the color it came with.
                        if (e.Lexem.Text.Equals(".")) {
                            // A dot already in the operator color needs no lookup, so the type
                            // resolution is skipped.
                            if (e.Color == formatOperatorColor)
                                return;
                            Syncfusion.Windows.Forms.Edit.Interfaces.ILexemLine line = e.Line;
                            Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeStructured baseType = determineStructuredArrayTypeFromMemberDot(line, e.Lexem.Column, false);
                            if (baseType != null) {
                                e.Color = formatOperatorColor;
                            }
                        } else {
                            Syncfusion.Windows.Forms.Edit.Interfaces.ILexemLine line = e.Line;
                            // For any other lexem, the lexem before it is looked up starting one
                            // column to its left, skipping whitespace, to tell whether this lexem
                            // follows a dot.
                            Syncfusion.Windows.Forms.Edit.Interfaces.ILexem prevLex = getPreviousLexemExcludingWhitespace(line, e.Lexem.Column - 1);
                            if (prevLex != null) {
                                if (prevLex.Text.Equals(".")) {
                                    // The base type is resolved from the dot's column, not from
                                    // this lexem's, so in a.b the member b is colored according to
                                    // the type found for a.
                                    Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeStructured baseType = determineStructuredArrayTypeFromMemberDot(line, prevLex.Column, false);
                                    if (baseType != null) {
                                        System.Drawing.Color c = getRoutinesOrMembersColor(e.Lexem.Text, baseType);
                                        // Color.Empty from getRoutinesOrMembersColor means no
                                        // match, and the lexem keeps its current color.
                                        if (c != System.Drawing.Color.Empty) {
                                            e.Color = c;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides before the choice list opens whether it may open at all: an empty candidate list
        /// cancels it. A Cancel set by either check stays set, because neither check resets it.
        /// </summary>
        private void control_ContextChoiceBeforeOpen(object sender, System.ComponentModel.CancelEventArgs e) {
            System.Collections.ArrayList list = GetList();
            if (list.Count == 0) {
                e.Cancel = true;
            }

            // things that should not occur after the dot but do might well occure before the dot when 
            // treating the line as one whole expression (table_awords.gl[...])
            Syncfusion.Windows.Forms.Edit.Interfaces.ILexem dotLexem;
            // Only the out lexem is used here, and the returned dropper is discarded.
            getCurrentContextPromptDropper(out dotLexem);
            if (dotLexem != null) {
                // In the local variables tab, a dot lexem whose text is MAPX also cancels the
                // list. Per the note above, entries after that lexem are not wanted there.
                if (currentElement.Equals(variableElement)) {
                    if (dotLexem.Text.Equals("MAPX")) {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the context choice list. Each config lexem from GetList gets an image and optional
        /// tooltip text by its FormatName, or is skipped when its kind does not fit the current
        /// tab. It is added only if it then passes the filter derived for the cursor position.
        /// </summary>
        private void control_ContextChoiceOpen(Syncfusion.Windows.Forms.Edit.Interfaces.IContextChoiceController controller) {
            // The compile timer is paused while the list is built and restarted at the end, so a
            // timed compile does not fire during population.
            compileTimer.Stop();

            System.Collections.ICollection list = GetList();

            System.Collections.ArrayList members = new System.Collections.ArrayList();
            System.Collections.ArrayList baseTypesMatchEnv = new System.Collections.ArrayList();
            bool firstIsStructured, firstIsArray, firstInMAPGeneric;
            // determineContextChoiceFilter fills members with allowed lexem IDs and
            // baseTypesMatchEnv with matching base types. Through the flags it also reports what
            // the first entry at the cursor is, and all of these feed the final filter test.
            Editor.ContextChoiceFilter filter = determineContextChoiceFilter(members, baseTypesMatchEnv,
                out firstIsStructured, out firstIsArray, out firstInMAPGeneric);

            Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage currentImage;
            // isInProgram decides most kinds. Variables, routines, block types and enums, labels
            // and callables belong to the program tab, while global and system types and
            // StandardType belong outside it, with the exceptions noted below.
            bool isInProgram = currentElement.Equals(programElement);
            foreach (Syncfusion.Windows.Forms.Edit.Interfaces.IConfigLexem configlex in list) {
                string comment = string.Empty;
                switch (configlex.FormatName) {
                    case STR_KEY_VARIABLE_SYSTEM: // write-access (if writing)
                    case STR_KEY_VARIABLE_SYSTEM_OVERRIDING:
                        // Variables are offered in the program tab, or outside it when
                        // firstInMAPGeneric is set; otherwise continue drops the item before the
                        // filter test. The same rule applies to every variable case below and to
                        // scopes.
                        if (isInProgram || firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_VARIABLE_SYSTEM];
                        } else continue;
                        break;
                    case STR_KEY_VARIABLE_GLOBAL:
                    case STR_KEY_VARIABLE_GLOBAL_OVERRIDING:
                        if (isInProgram || firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_VARIABLE_GLOBAL];
                        } else continue;
                        break;
                    case STR_KEY_VARIABLE_PROJECT:
                    case STR_KEY_VARIABLE_PROJECT_OVERRIDING:
                        if (isInProgram || firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_VARIABLE_PROJECT];
                        } else continue;
                        break;
                    case STR_KEY_VARIABLE_LOCAL:
                    case STR_KEY_VARIABLE_LOCAL_OVERRIDING:
                        if (isInProgram || firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_VARIABLE_LOCAL];
                        } else continue;
                        break;
                    case STR_KEY_VARIABLE_BLOCK:
                        if (isInProgram || firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_VARIABLE_BLOCK];
                        } else continue;
                        break;
                    case STR_KEY_ROUTINE_GLOBAL: //CallableGlobal
                        if (isInProgram) {
                            // Routine tooltips come from routineComments by lexem ID and pass
                            // through Translate, rather than coming from the connector.
                            comment = Translate(this.routineComments[configlex.ID] as string);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_ROUTINE_GLOBAL];
                        } else continue;
                        break;
                    case STR_KEY_ROUTINE_BLOCK: //CallableProject
                        if (isInProgram) {
                            comment = Translate(this.routineComments[configlex.ID] as string);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_ROUTINE_BLOCK];
                        } else continue;
                        break;
                    case STR_KEY_ROUTINE_SYSTEM: //CallableSystem
                        // System routines also appear outside the program tab when the lexem text
                        // is MAP or MAPX.
                        if (isInProgram || configlex.BeginBlock.Equals("MAPX") || configlex.BeginBlock.Equals("MAP")) {
                            comment = Translate(this.routineComments[configlex.ID] as string);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_ROUTINE_SYSTEM];
                        } else continue;
                        break;
                    case STR_KEY_TYPE_GLOBAL:
                        if (!isInProgram) {
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_TYPE_GLOBAL];
                        } else continue;
                        break;
                    case STR_KEY_TYPE_BLOCK:
                        if (isInProgram) {
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_TYPE_BLOCK];
                        } else continue;
                        break;
                    case STR_KEY_TYPE_SYSTEM:
                        if (!isInProgram) {
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_TYPE_SYSTEM];
                        } else continue;
                        break;
                    case STR_KEY_ENUM_SYSTEM:
                        // System enums and all three constant kinds are offered in either tab
                        // unless firstInMAPGeneric is set.
                        if (!firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_ENUM_SYSTEM];
                        } else continue;
                        break;
                    case STR_KEY_ENUM_BLOCK:
                        if (isInProgram) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_ENUM_BLOCK];
                        } else continue;
                        break;
                    case "StandardType":
                        if (!isInProgram) {
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_TYPE_SYSTEM];
                        } else continue;
                        break;
                    // Operators are never offered, and neither is any FormatName not listed here,
                    // via default.
                    case "Operator": continue;
                    case STR_KEY_CONSTANT_SYSTEM:
                        if (!firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_CONSTANT_SYSTEM];
                        } else continue;
                        break;
                    case STR_KEY_CONSTANT_GLOBAL:
                        if (!firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_CONSTANT_GLOBAL];
                        } else continue;
                        break;
                    case STR_KEY_CONSTANT_BLOCK:
                        if (!firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_CONSTANT_BLOCK];
                        } else continue;
                        break;
                    case "Label":
                    case STR_KEY_LABEL_OVERRIDING:
                        if (isInProgram) {
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_LABEL];
                        } else continue;
                        break;
                    case STR_KEY_CALLABLE_PROJECT:
                    case STR_KEY_CALLABLE_PROJECT_OVERRIDING:
                        if (isInProgram) {
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_CALLABLE_PROJECT];
                        } else continue;
                        break;
                    case STR_KEY_CALLABLE_GLOBAL:
                    case STR_KEY_CALLABLE_GLOBAL_OVERRIDING:
                        if (isInProgram) {
                            currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_CALLABLE_GLOBAL];
                        } else continue;
                        break;
                    case STR_KEY_SCOPE:
                        if (isInProgram || firstInMAPGeneric) {
                            comment = lexemConnector.GetToolTipString(configlex);
                            // Scope lexems take the system or global variable image by their text,
                            // _system or _global. Any other scope text shows the project variable
                            // image.
                            if (configlex.BeginBlock.Equals("_system")) {
                                currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_VARIABLE_SYSTEM];
                            } else if (configlex.BeginBlock.Equals("_global")) {
                                currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_VARIABLE_GLOBAL];
                            } else {
                                currentImage = (Syncfusion.Windows.Forms.Edit.Interfaces.INamedImage)currentElement.ImageTable[STR_IMAGE_VARIABLE_PROJECT];
                            }
                        } else continue;
                        break;
                    default: continue;
                }
                // Passing the switch is not enough. ALL admits everything, and
                // ROUTINE_OR_INDEXER_TYPES admits IDs in members or lexems whose type fits the
                // base types. LABELS_OR_CALLABLES and TYPES_OR_CONSTANTS admit only IDs in
                // members, and any other filter value adds nothing.
                if (filter == Editor.ContextChoiceFilter.ALL ||
                    (filter == Editor.ContextChoiceFilter.ROUTINE_OR_INDEXER_TYPES &&
                            (members.Contains(configlex.ID) ||
                             confTypeFitsOrHasFittingSubTypes(baseTypesMatchEnv, configlex, firstIsStructured, firstIsArray, firstInMAPGeneric))) ||
                    (members.Contains(configlex.ID) && filter == Editor.ContextChoiceFilter.LABELS_OR_CALLABLES) ||
                    (members.Contains(configlex.ID) && filter == Editor.ContextChoiceFilter.TYPES_OR_CONSTANTS)) {
                    // The visible text is the lexem's BeginBlock and the ID goes in as the item's
                    // last argument. comment stays empty for kinds that set no tooltip, such as
                    // types and labels.
                    controller.Items.Add(configlex.BeginBlock, comment, currentImage, configlex.ID);
                }
            }
            compileTimer.Start();
        }

        /// <summary>
        /// Prefers the entity's override comment and falls back to the original comment when the
        /// override is null or empty. The entity comes from the pairings made in
        /// extractAndConnectVarElementLexems.
        /// </summary>
        private string getCommentForLexem(Syncfusion.Windows.Forms.Edit.Interfaces.IConfigLexem lexem) {
            Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLParsedEntity ent = lexemConnector.LookupParsedEntity(lexem);
            return !string.IsNullOrEmpty(ent.OverrideComment) ? ent.OverrideComment : ent.OriginalComment;
        }

        /// <summary>
        /// Clears the reopen request at the start of every prompt opening, so a request from an
        /// earlier prompt does not carry over.
        /// </summary>
        private void control_ContextPromptBeforeOpen(object sender, System.ComponentModel.CancelEventArgs e) {
            requestReopenContextPrompt = false;
        }

        /// <summary>
        /// Fills the context prompt, and closes it when there is no dropper lexem. Routine cases
        /// list the stored parameter prompts of the routine block; other tabs parse the current
        /// line and show a template for the type under the cursor.
        /// </summary>
        private void control_ContextPromptOpen(object sender, Syncfusion.Windows.Forms.Edit.ContextPromptUpdateEventArgs e) {
            Syncfusion.Windows.Forms.Edit.Interfaces.ILexem dotLexem;
            Syncfusion.Windows.Forms.Edit.Interfaces.ILexem cpDrop = getCurrentContextPromptDropper(out dotLexem);

            if (cpDrop == null) {
                e.CloseForm = true;
            } else {
                // The dropper is kept in a field so it is still available after this handler
                // returns.
                lastContextDropperLexem = cpDrop;
                int blockID = 0;
                bool routine = false;
                // A routine is detected through the dropper's parent config or through the dot
                // lexem, and the dropper's parent wins when both match. blockID stays 0 when
                // neither matches.
                if (cpDrop.Config.ParentConfig.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES)) {
                    blockID = cpDrop.Config.ParentConfig.ID;
                    routine = true;
                } else if (dotLexem != null && dotLexem.Config.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES)) {
                    blockID = dotLexem.Config.ID;
                    routine = true;
                }

                // In the program tab the routine branch runs even when no routine was found,
                // looking up blockID 0. The prompt closes unless routinePrompts holds an entry for
                // the ID.
                if (currentElement.Equals(programElement) || routine) {
                    if (!routinePrompts.Contains(blockID)) {
                        e.CloseForm = true;
                    } else {
                        System.Collections.DictionaryEntry[] promptEntries = routinePrompts[blockID] as System.Collections.DictionaryEntry[];
                        // Existing entries are cleared so prompts from an earlier routine do not
                        // mix in. A null entry array leaves the prompt open but empty.
                        e.List.Clear();
                        if (promptEntries != null) {
                            foreach (System.Collections.DictionaryEntry de in promptEntries) {
                                // Each entry's key becomes the prompt text and its value, passed
                                // through Translate, becomes the description, before the item's
                                // subject is parsed.
                                Syncfusion.Windows.Forms.Edit.Implementation.ContextPromptItem item = e.List.Add((string)de.Key, Translate((string)de.Value));
                                parseContectPromptSubject(item);
                            }
                        }
                    }
                } else {
                    // type sensitive init-template...
                    e.List.Clear();

                    // CurrentLine is one-based, hence the -1 into SourceCodeLines. Only this line
                    // is parsed, so the template reflects the current line alone.
                    string line = currentElement.SourceCodeLines[currentElement.Control.CurrentLine - 1];
                    // The line is encoded with the system default encoding into a memory stream,
                    // positioned at 0, for the initialization parser.
                    byte[] temp = System.Text.Encoding.Default.GetBytes(line);
                    
                    Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.FTLInitialisationParser evpar =
                        new Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.FTLInitialisationParser(new System.IO.MemoryStream(temp) { Position = 0 });
                    evpar.Scope = currentElement.VariableScope;
                    // The parser gets the tab's scope and the system symbol tree's types before
                    // Parse, so it can resolve the types named in the line.
                    evpar.PresetTypes(new System.Collections.ArrayList(systemSymbolTree.Types));
                    evpar.Parse();

                    string prompt = string.Empty;
                    bool isInit;
                    Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLType type = evpar.GetTypeUnderCursor(currentElement.Control.CurrentColumn, out isInit);
                    // A prompt is built only for a type that is neither null nor an array, and
                    // either not FTLTypeUnknown or an abstract FTLTypeBlock. Any other result
                    // closes the prompt.
                    if (type != null && !(type is Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeArray) &&
                        (!(type is Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeUnknown) ||
                            (type as Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeBlock) != null && ((Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeBlock)type).IsAbstract)) {
                        if (type is Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeStructured) {
                            if (isInit) {
                                // While an initialization is being typed, the prompt shows the
                                // type name and the parameter string at the cursor column. For
                                // example, type POINT with parameter string x, y gives POINT :=
                                // (x, y).
                                prompt = type.Name + " := (" + evpar.GetParameterString(currentElement.Control.CurrentColumn) + ")";
                            } else {
                                prompt = evpar.GetInitializationTemplateString(type);
                            }
                        } else {
                            // Types that are not structured show just their name.
                            prompt = type.Name;
                        }

                        if (evpar.Variable != null && evpar.Variable.InitializationValue != null &&
                                            evpar.Variable.InitializationValue as Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLInitialisationArrayFields != null) {
                            // When the variable is initialized with array fields, the index string
                            // for the cursor column is put in front, separated by a space.
                            prompt = ((Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLInitialisationArrayFields)evpar.Variable.InitializationValue)
                                .GetArrayIndexStringByColumn(currentElement.Control.CurrentColumn) + " " + prompt;
                        }

                        // An empty prompt adds no item, leaving the cleared list empty without
                        // closing the form.
                        if (prompt.Length > 0) {
                            // The final text is stored in lastArrayContextPromptString before it
                            // is shown.
                            lastArrayContextPromptString = prompt;
                            Syncfusion.Windows.Forms.Edit.Implementation.ContextPromptItem item = e.List.Add(lastArrayContextPromptString);
                            parseContectPromptSubject(item);
                        }
                    } else {
                        e.CloseForm = true;
                    }
                }
            }
        }
        #endregion
    }
}
