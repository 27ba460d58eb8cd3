/*
 * Builds a T-SQL CREATE TABLE statement from column definitions and raw constraint fragments, then
 * runs it on the database named by the "ConnectionString" entry. Each column renders its SQL when
 * constructed, and Create joins the column SQL and then the constraint SQL with commas.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;

namespace ALVATIA
{
    //Cria tabelas no banco da string de conexão ConnectionString
    public class Tables
    {
        public class Columns
        {
            public string Sql;

            public Columns(string name, string type, string size = null, bool allowNull = true, bool identity = false, string defaultValue = null, bool primaryKey = false)
            {
                // Identity or primary key forces NOT NULL. For example, ("Id", "int", identity:
                // true, primaryKey: true) gives "[Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY". The
                // default value is inserted as written, so text literals need their own quotes.
                Sql = "[" + name + "] " + type + (size == null ? "" : "(" + size + ")") + (identity ? " IDENTITY(1,1)" : "")
                    + (allowNull && !identity && !primaryKey ? " NULL" : " NOT NULL") + (defaultValue == null ? "" : " DEFAULT " + defaultValue) + (primaryKey ? " PRIMARY KEY" : "");
            }
        }

        //Restrição da tabela em T-SQL, depois das colunas
        public class Constraints
        {
            public string Sql;
        }

        public static void Create(string name, List<Columns> columns, List<Constraints> constraints)
        {
            List<string> sql = columns.ConvertAll(c => c.Sql);
            // Constraints come after all the columns, in list order.
            sql.AddRange(constraints.ConvertAll(c => c.Sql));
            using (SqlConnection conexao = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            {
                conexao.Open();
                // If the table already exists, SQL Server rejects the statement with a
                // SqlException.
                new SqlCommand("CREATE TABLE [" + name + "] (" + string.Join(", ", sql) + ")", conexao).ExecuteNonQuery();
            }
        }
    }
}
