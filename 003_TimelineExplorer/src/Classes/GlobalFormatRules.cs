using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Serilog;

namespace TimelineExplorer.Classes
{
  // Formatting rules that apply to every timeline grid.  They're kept in one place (a hidden grid) and are
  // copied into a timeline's grid on request.  The columns the rules refer to are remembered in a small text
  // sidecar file, so the hidden grid has them even when no timeline with those columns is loaded.
  public static class GlobalFormatRules
  {
    // Is put on the rules that come from here so they can be taken off again by themselves, and only then.
    public static readonly object Marker = new object();

    private static string _rulesFile, _columnsFile;

    // The hidden grid, so the rules file can be read (and written) the same way one is anywhere.
    private static GridControl _holder;
    private static GridView _view;

    // Columns read from the sidecar file; name -> type.
    public static Dictionary<string, Type> SavedColumns { get; } = new(StringComparer.OrdinalIgnoreCase);

    // Raised when rules change (and get saved).
    public static event EventHandler Changed;

    public static IReadOnlyList<GridFormatRule> Rules => _view?.FormatRules.Cast<GridFormatRule>().ToList() ?? new List<GridFormatRule>();
    public static string RulesFile => _rulesFile;

    // Reads the saved columns into a new hidden grid, then reads the rules into it.
    public static void Load(string settingsDirectory)
    {
      _rulesFile = Path.Combine(settingsDirectory, "GlobalFormatRules.xml");
      _columnsFile = Path.Combine(settingsDirectory, "GlobalFormatRules.columns.txt");

      SavedColumns.Clear();

      if (File.Exists(_columnsFile))
      {
        foreach (var line in File.ReadAllLines(_columnsFile))
        {
          var parts = line.Split('\t');

          // Lines without exactly one tab, or with an empty name, are skipped; a repeated name
          // keeps the type from its last line.
          if (parts.Length == 2 && parts[0].Length > 0)
          {
            // A type name that no longer resolves falls back to string rather than dropping the
            // column, so the rules that refer to it can still be read.
            SavedColumns[parts[0]] = Type.GetType(parts[1]) ?? typeof(string);
          }
        }
      }

      // Disposing the old control means a second Load leaves only one hidden grid alive, and the
      // rules read below land in a fresh view with no stale columns or rules.
      _view?.GridControl.Dispose();

      _holder = new GridControl();
      _view = new GridView(_holder);
      _holder.MainView = _view;

      // The columns must exist before the layout is restored, since AddNewColumns is off and a
      // rule whose column isn't in the view has nothing to attach to.
      foreach (var column in SavedColumns)
      {
        _view.Columns.Add(new GridColumn
                          {
                            FieldName = column.Key,
                            Name = ColumnName(column.Key),
                            Visible = true,
                            UnboundDataType = column.Value
                          });
      }

      if (File.Exists(_rulesFile))
      {
        try
        {
          _view.RestoreLayoutFromXml(_rulesFile, LayoutOptions());

          Log.Information("Global format rules: {Count:N0}", _view.FormatRules.Count);
        }
        catch (Exception ex)
        {
          Log.Warning("Could not read the global format rules in {File}: {Message}", _rulesFile, ex.Message);
        }
      }
    }

    public static void Save(GridView editor)
    {
      var cols = editor.Columns.Cast<GridColumn>().Where(c => !string.IsNullOrEmpty(c.FieldName))
                  .Select(c => (c.FieldName, Type: Nullable.GetUnderlyingType(c.ColumnType) ?? c.ColumnType)).ToList();

      File.WriteAllLines(_columnsFile, cols.Select(c => $"{c.FieldName}\t{c.Type.FullName}"));
      editor.SaveLayoutToXml(_rulesFile, LayoutOptions());

      // Reloading from the files just written makes the hidden grid hold what is on disk, not the
      // editor's own rule objects.
      Load(Path.GetDirectoryName(_rulesFile));
      Changed?.Invoke(null, EventArgs.Empty);
    }

    // Just the format rules: no grid design, no sorting, no layout of their own.
    public static OptionsLayoutGrid LayoutOptions()
    {
      return new OptionsLayoutGrid
      {
        StoreAllOptions = false,
        StoreAppearance = false,
        StoreDataSettings = false,
        StoreVisualOptions = false,
        StoreFormatRules = true,
        Columns = { StoreLayout = false, StoreAppearance = false, StoreAllOptions = false, AddNewColumns = false, RemoveOldColumns = false }
      };
    }

    public static string ColumnName(string fieldName) => "col" + fieldName;

    // Puts a copy of the saved rules into a timeline's grid view (taking out whatever it had before it).
    public static void ApplyTo(GridView view)
    {
      view.BeginUpdate();

      try
      {
        // Taking the earlier copies out first keeps the rules from piling up when this is called
        // again.
        RemoveFrom(view);

        foreach (var rule in Rules)
        {
          var copy = CopyTo(rule, view);

          if (copy != null)
          {
            view.FormatRules.Add(copy);
          }
        }
      }
      finally
      {
        view.EndUpdate();
      }
    }

    // Takes this set's rules out of the view again and returns them.
    public static List<GridFormatRule> RemoveFrom(GridView view)
    {
      // Only rules tagged with Marker are taken out, so rules the user put on the grid directly
      // stay where they are.
      var removed = view.FormatRules.Cast<GridFormatRule>().Where(r => r.Tag == Marker).ToList();

      foreach (var rule in removed)
      {
        view.FormatRules.Remove(rule);
      }

      return removed;
    }

    public static GridFormatRule CopyTo(GridFormatRule rule, GridView view, bool marked = true)
    {
      if (rule.Rule == null)
      {
        return null;
      }

      GridColumn column = null;

      if (rule.Column != null)
      {
        // Columns are matched by field name because the saved rule points at a column of the
        // hidden grid, not of this view.
        column = view.Columns.ColumnByFieldName(rule.Column.FieldName);

        if (column == null)
        {
          // A rule whose column this timeline lacks is skipped rather than copied without a
          // column.
          return null;
        }
      }

      GridColumn applyTo = null;

      if (rule.ColumnApplyTo != null)
      {
        applyTo = view.Columns.ColumnByFieldName(rule.ColumnApplyTo.FieldName);

        if (applyTo == null)
        {
          return null;
        }
      }

      var copy = new GridFormatRule();
      copy.Assign(rule);

      // A new condition instance is made so the copy doesn't share its condition object with the
      // saved rule.
      var condition = rule.Rule.CreateInstance();
      condition.Assign(rule.Rule);
      copy.Rule = condition;
      copy.Column = column;
      copy.ColumnApplyTo = applyTo;
      copy.Tag = marked ? Marker : null;

      return copy;
    }
  }
}
