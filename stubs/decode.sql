-- Stand-in for Oracle's built-in DECODE, which FrmConcPrides' SQL calls and PostgreSQL lacks:
-- DECODE(expr, search1, result1, ..., [default]). Loaded after db/consolidado.sql.
CREATE OR REPLACE FUNCTION brateto_consolidado.decode(expr text, VARIADIC args text[]) RETURNS text
LANGUAGE plpgsql IMMUTABLE AS $$
DECLARE
    i int := 1;
BEGIN
    WHILE i < array_length(args, 1) LOOP
        IF expr IS NOT DISTINCT FROM args[i] THEN
            RETURN args[i + 1];
        END IF;
        i := i + 2;
    END LOOP;
    IF array_length(args, 1) % 2 = 1 THEN
        RETURN args[array_length(args, 1)];
    END IF;
    RETURN NULL;
END $$;
