/*
 * Keeps a WPF GridView's columns in step with a source collection in which each item describes one
 * column. Setting ColumnsSource clears the columns, unhooks the change handler from the old
 * source's default collection view, hooks it on the new view and builds one column per item. Later
 * changes to that view are replayed onto GridView.Columns by index, so column positions mirror
 * item positions in the view. getColumn reads each item's properties by reflection, using the
 * names held in the *Member properties, so those names should be set before ColumnsSource, since
 * changing them later does not rebuild existing columns.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xml;
using BravoMex.PV.Desktop.WPF2D.Converter;


namespace BravoMex.PV.Desktop.WPF2D.Helper
{
    public class GridViewColumnCollectionBehaviour
    {
        #region Variables

        /// <summary>
        /// Any object for which CollectionViewSource.GetDefaultView yields a view; each of its
        /// items becomes one column.
        /// </summary>
        private object _columnsSource;

        /// <summary>
        /// Set only by the constructor; when it is null, no columns are built and no handler is
        /// attached.
        /// </summary>
        private GridView _targetView;


        /// <summary>
        /// Names of properties looked up on each column item; a null or empty name turns that
        /// feature off, except the image and favorite names, which are read whenever
        /// IsCheckBoxMember is set.
        /// </summary>
        private string _displayMemberFormatMember;

        private string _displayMemberMember;

        private string _headerTextMember;

        private string _widthMember;

        private string _isCheckBoxMember;

        private string _isImageMember;

        private string _isFavoriteMember;

        #endregion


        public GridViewColumnCollectionBehaviour(GridView gridView)
        {
            _targetView = gridView;
        }

        public object ColumnsSource
        {
            get { return _columnsSource; }
            set
            {
                object oldValue = _columnsSource;
                _columnsSource = value;
                // The previous value is passed on so its view can be unhooked; assigning the same
                // instance again still clears and rebuilds every column.
                addRemoveColumn(oldValue, _columnsSource);
            }

        }

        public string DisplayMemberFormatMember
        {
            get { return _displayMemberFormatMember; }
            set { _displayMemberFormatMember = value; }
        }

        public string DisplayMemberMember
        {
            get { return _displayMemberMember; }
            set { _displayMemberMember = value; }
        }

        public string HeaderTextMember
        {
            get { return _headerTextMember; }
            set { _headerTextMember = value; }
        }

        public string WidthMember
        {
            get { return _widthMember; }
            set { _widthMember = value; }
        }

        public string IsCheckBoxMember
        {
            get { return _isCheckBoxMember; }
            set { _isCheckBoxMember = value; }
        }

        public string IsImageMember
        {
            get { return _isImageMember; }
            set { _isImageMember = value; }
        }

        public string IsFavoriteMember
        {
            get { return _isFavoriteMember; }
            set { _isFavoriteMember = value; }
        }


        private void addEventHandler(ICollectionView collectionView)
        {
            // The handler is an instance method, so removeEventHandler's -= matches this exact
            // delegate and detaches it.
            collectionView.CollectionChanged += CollectionChangedHandler;
        }


        private void CollectionChangedHandler(object o, NotifyCollectionChangedEventArgs e)
        {
            // Changes arriving for a behaviour without a target view are ignored.
            if (_targetView == null) return;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Each new item is inserted at NewStartingIndex + i; two items added at index
                    // 3 become columns 3 and 4.
                    for (int i = 0; i < e.NewItems.Count; i++)
                    {
                        GridViewColumn newItem = getColumn(e.NewItems[i]);
                        _targetView.Columns.Insert(e.NewStartingIndex + i, newItem);
                    }
                    break;

                case NotifyCollectionChangedAction.Move:
                    // Columns are captured before any removal because removing shifts the indexes;
                    // moving one item from 1 to 4 takes column 1, removes index 1, then inserts it
                    // at 4.
                    List<GridViewColumn> columnsToMove = new List<GridViewColumn>();

                    for (int i = 0; i < e.OldItems.Count; i++)
                    {
                        GridViewColumn tabToMove = _targetView.Columns[e.OldStartingIndex + i];
                        columnsToMove.Add(tabToMove);
                    }

                    for (int i = 0; i < columnsToMove.Count; i++)
                    {
                        // The same index is removed repeatedly because each removal shifts the
                        // next column of the block into that slot.
                        _targetView.Columns.RemoveAt(e.OldStartingIndex);
                    }

                    // columnsToMove is indexed by position in NewItems, so the moved block is
                    // expected to have the same length in NewItems and OldItems.
                    for (int i = 0; i < e.NewItems.Count; i++)
                    {
                        GridViewColumn tabToMove = columnsToMove[i];
                        _targetView.Columns.Insert(e.NewStartingIndex + i, tabToMove);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    // As with Move, removing at OldStartingIndex each time deletes a contiguous
                    // block of OldItems.Count columns.
                    for (int i = 0; i < e.OldItems.Count; i++)
                    {
                        _targetView.Columns.RemoveAt(e.OldStartingIndex);
                    }
                    break;

                case NotifyCollectionChangedAction.Replace:
                    // A fresh column is built for each replacement item and overwrites the column
                    // at the same position.
                    for (int i = 0; i < e.NewItems.Count; i++)
                    {
                        GridViewColumn newItem = getColumn(e.NewItems[i]);
                        _targetView.Columns[e.NewStartingIndex + i] = newItem;
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // The sender is the collection view the handler was attached to, so the
                    // columns are rebuilt from its current contents.
                    _targetView.Columns.Clear();
                    populateColumns(o as ICollectionView);
                    break;
            }
        }

        private void addRemoveColumn(object oldValue, object newValue)
        {
            if (_targetView != null)
            {
                // Columns are cleared even when the new value is null, so assigning null leaves an
                // empty grid and no handler attached.
                _targetView.Columns.Clear();

                if (oldValue != null)
                {
                    // GetDefaultView returns the shared default view for a given source, which is
                    // the same view the handler was added to earlier.
                    ICollectionView collectionViewOldValue = CollectionViewSource.GetDefaultView(oldValue);

                    if (collectionViewOldValue != null)
                    {
                        removeEventHandler(collectionViewOldValue);
                    }
                }

                if (newValue != null)
                {
                    ICollectionView collectionViewNewValue = CollectionViewSource.GetDefaultView(newValue);

                    if (collectionViewNewValue != null)
                    {
                        addEventHandler(collectionViewNewValue);

                        // The handler is attached before the initial fill, and later changes are
                        // applied relative to this fill.
                        populateColumns(collectionViewNewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one column from an item: header, then a cell template or text binding, then
        /// width; template choice only happens when IsCheckBoxMember is set.
        /// </summary>
        private GridViewColumn getColumn(object item)
        {            
            GridViewColumn result = new GridViewColumn();

            if (!string.IsNullOrEmpty(HeaderTextMember))
            {
                result.Header = getValue(item, HeaderTextMember);
            }

            if (!string.IsNullOrEmpty(IsCheckBoxMember))
            {
                // Each flag is read as text and parsed, so the property value must render as
                // "True" or "False" in any casing, or bool.Parse throws.
                bool isCheckTemp = bool.Parse(getValue(item, IsCheckBoxMember).ToString());
                bool isImageTemp = bool.Parse(getValue(item, IsImageMember).ToString());
                bool isFavoriteTemp = bool.Parse(getValue(item, IsFavoriteMember).ToString());


                // Precedence is check box, then status image, then favorite, then text; an item
                // with IsCheckBox false and both IsImage and IsFavorite true gets the status
                // template.
                if (isCheckTemp)
                {
                    result.CellTemplate = getCheckBoxColumn();
                }
                else if (isImageTemp)
                {
                    result.CellTemplate = getProductStatusColumn();
                }
                else if (isFavoriteTemp)
                {
                    result.CellTemplate = getProductFavoriteColumn();
                }
                else if (!string.IsNullOrEmpty(DisplayMemberMember))
                {
                    string displayMember = getValue(item, DisplayMemberMember) as string;

                    // Only this exact property name gets DbUserIdConverter, with no string format.
                    if (displayMember == "DatabaseUserId")
                    {
                        result.DisplayMemberBinding = new Binding(displayMember)
                        {
                            Converter = new DbUserIdConverter()
                        };
                    }
                    else
                    {
                        string format = null;

                        if (!string.IsNullOrEmpty(DisplayMemberFormatMember))
                        {
                            format = getValue(item, DisplayMemberFormatMember) as string;
                        }

                        // "{0}" shows the value unchanged; WPF applies StringFormat to the
                        // converter's output.
                        if (string.IsNullOrEmpty(format))
                        {
                            format = "{0}";
                        }

                        result.DisplayMemberBinding = new Binding(displayMember)
                        {
                            Converter = new DbProductMembersToStringFormatConverter(),
                            StringFormat = format
                        };
                    }
                }
            }


            if (!string.IsNullOrEmpty(WidthMember))
            {
                // The value is unboxed directly, so it must be a boxed double; a string or int
                // throws InvalidCastException.
                double width = (double)getValue(item, WidthMember);

                // NaN leaves the column at its default width, which GridViewColumn sizes
                // automatically; 120.0 gives a fixed 120-unit column.
                if (!double.IsNaN(width))
                {
                    result.Width = width;
                }
            }

            return result;
        }


        /// <summary>
        /// Parsed anew on each call, so every column gets its own template; the check box binds
        /// two-way to the row item's IsChecked and pushes each click at once.
        /// </summary>
        private DataTemplate getCheckBoxColumn()
        {
            XmlReader xamlReaderTemp = XmlReader.Create(new StringReader(@"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"">
    <CheckBox IsChecked=""{Binding Path=IsChecked,UpdateSourceTrigger=PropertyChanged}""/>
</DataTemplate>"));

            return XamlReader.Load(xamlReaderTemp) as DataTemplate;
        }

        private DataTemplate getProductFavoriteColumn()
        {
            // The Grid merges a resource dictionary so the StaticResource keys resolve; a left
            // click runs SetImageFavoriteCommand from the enclosing ListView's DataContext,
            // passing the row item, and the first line shows only when
            // HasAssociateProductForProductFavorite converts to visible.
            string xamlStr = @"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
                                              xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"">
                <Grid>
                  <Grid.Resources>
                    <ResourceDictionary>
                      <ResourceDictionary.MergedDictionaries>
                        <ResourceDictionary Source=""/BravoMex.PV.WpfGUI;component/Resources/MenuStyleResourceDictionary.xaml""/>
                      </ResourceDictionary.MergedDictionaries>
                    </ResourceDictionary>
                  </Grid.Resources> 
                  <Grid.InputBindings>
                    <MouseBinding Gesture=""LeftClick"" Command=""{Binding Path=DataContext.SetImageFavoriteCommand,RelativeSource={RelativeSource AncestorType=ListView}}""
                                                    CommandParameter=""{Binding}""/>
                  </Grid.InputBindings>
                  <Line x:Name=""lineLowest"" X1=""0"" Y1=""0"" X2=""20"" Y2=""20"" StrokeThickness=""2""
                            Stroke=""{StaticResource PathFillIconColourLightBrush}""
                            Visibility=""{Binding Path=HasAssociateProductForProductFavorite,Converter={StaticResource BooleanToVisibileConverter},Mode=OneWay}""/>
                  <Line x:Name=""lineHigh"" X1=""0"" Y1=""0"" X2=""20"" Y2=""20"" StrokeThickness=""2""
                            Stroke=""{StaticResource PathFillIconColourLightBrush}""/>
                  <Line x:Name=""lineLow"" X1=""15"" Y1=""0"" X2=""0"" Y2=""15"" StrokeThickness=""2""
                            Stroke=""{StaticResource PathFillIconColourLightBrush}""/>
                  <Line x:Name=""lineMedium"" X1=""10"" Y1=""0"" X2=""0"" Y2=""10"" StrokeThickness=""2""                                    
                            Stroke=""{StaticResource PathFillIconColourLightBrush}""/>
                  <TextBlock Text=""No! Thank you!"" TextTrimming=""CharacterEllipsis""
                             Style=""{StaticResource ResourceKey=TextBlockStatusProductStyle}""/>
                  <TextBlock Text=""&#xE081;"" ToolTip=""Remove from favorites""                                                       
                               Style=""{StaticResource ResourceKey=TextBlockStatusProductStyle}""/>
                </Grid>
              </DataTemplate>";

            return XamlReader.Load(XmlReader.Create(new StringReader(xamlStr))) as DataTemplate;
        }

        private DataTemplate getProductStatusColumn()
        {
            // A left click runs OpenLinkToProductCommand from the enclosing ListView's DataContext
            // with the row's ProductUrl; the glyph's foreground follows the row presenter, and the
            // tooltip resource binds to ProductStatus.
            string xamlStr = @"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
                                              xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"">
                <Grid ToolTipService.InitialShowDelay=""500"" ToolTipService.ShowDuration=""20000"" ToolTipService.BetweenShowDelay=""250"">
                  <Grid.Resources>
                    <ResourceDictionary>
                      <ResourceDictionary.MergedDictionaries>
                        <ResourceDictionary Source=""/BravoMex.PV.WpfGUI;component/Resources/MenuStyleResourceDictionary.xaml""/>
                      </ResourceDictionary.MergedDictionaries>
                    </ResourceDictionary>
                  </Grid.Resources> 
                  <Grid.InputBindings>
                    <MouseBinding Gesture=""LeftClick"" Command=""{Binding Path=DataContext.OpenLinkToProductCommand,RelativeSource={RelativeSource AncestorType=ListView}}""
                                                    CommandParameter=""{Binding Path=ProductUrl}""
                                                    ToolTip=""Open product page at shop.example site""/>
                  </Grid.InputBindings>
                  <TextBlock Text=""&#xE191;"" 
                               Style=""{StaticResource ResourceKey=TextBlockStatusProductStyle}""
                               Foreground=""{Binding Foreground,RelativeSource={RelativeSource AncestorType=GridViewRowPresenter}}"">
                    <TextBlock.Resources>
                        <ToolTip x:Key=""ProductStatusImageToolTip"" Style=""{StaticResource ToolTipDefaultStyle}"">
                            <Grid>
                                <TextBlock Text=""{Binding Path=ProductStatus}""/>
                            </Grid>
                        </ToolTip>
                    </TextBlock.Resources> 
                  </TextBlock>
                </Grid>
              </DataTemplate>";

            return XamlReader.Load(XmlReader.Create(new StringReader(xamlStr))) as DataTemplate;
        }


        /// <summary>
        /// Iterates the view rather than the raw source, so sorting and filtering on the view
        /// decide column order, matching the indexes later change events use.
        /// </summary>
        private void populateColumns(ICollectionView collectionView)
        {
            foreach (object item in collectionView)
            {
                GridViewColumn gridViewColumn = getColumn(item);
                _targetView.Columns.Add(gridViewColumn);
            }
        }

        /// <summary>
        /// Finds a public instance property by name on the item's runtime type; returns null when
        /// the item is null or has no such property.
        /// </summary>
        private object getValue(object item, string memberName)
        {
            object result = null;

            if (item != null)
            {
                PropertyInfo propertyInfo = item.GetType().GetProperty(memberName);
                if (propertyInfo != null)
                {
                    result = propertyInfo.GetValue(item, null);
                }
            }

            return result;
        }

        private void removeEventHandler(ICollectionView collectionView)
        {
            // Detaches the same handler added by addEventHandler so an old source no longer edits
            // this grid's columns.
            collectionView.CollectionChanged -= CollectionChangedHandler;
        }
    }
}
