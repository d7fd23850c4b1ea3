namespace PublicRelations
{
    /// <summary>
    /// The name form of add_class for a title: the typed name is stored by title_operations.
    /// </summary>
    public class add_title : add_class
    {
        public add_title()
        {
            this.groupPanel1.Text = "Τίτλος";
            this.labelX1.Text = "Τίτλος";
            this.Name = "add_title";
            this.Text = "Τίτλος";
        }

        internal override void store(DBWrapper dbWrapper, string name)
        {
            dbWrapper.title_operations("insert", 0, name);
        }
    }
}
